/*
 * Lets the user pick a corporation from a combo and, once one is picked, a department from a
 * drop-down tree filled for that corporation. BindingData fills the corporation combo through
 * CorpBizLogicClass and creates the tree form. Each corporation change clears the department,
 * reloads the tree, then raises CorpSelectedChanged. Corp and Dept expose the current choices as
 * strings, empty when nothing is chosen.
 */
using System;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.Common;
using C1.Win.C1List;
using C1.Win.C1Input;
using Zalvovik.PelmeRia.DataCollection.TreeViewComboBox;

namespace Zalvovik.PelmeRia.DataCollection.BizForm
{
    public partial class CorpQueryUserControl : UserControl
    {
        /// <summary>
        /// 单位发生改变事件
        /// </summary>
        public EventHandler CorpSelectedChanged;
        DropDownTreeViewForm treeViewForm;
	
	    public CorpQueryUserControl()
	    {
		    InitializeComponent();
	    }
	
	    /// <summary>
	    /// Must run before the corporation selection changes, since the change handler uses
	    /// treeViewForm, which is created only here. The combo shows Name and keeps CorpSN as its
	    /// value.
	    /// </summary>
	    public void BindingData()
	    {
		    this.treeViewForm = new  DropDownTreeViewForm();
		    this.cboDept.DropDownForm = this.treeViewForm ;
            cboDept.TextDetached = true;
		    Corporation.CorpBizLogicClass.GetOperatorCorpList(ClientCommon.Common.AppVersionInfo.App_info,ClientCommon.Common.OperatorInfo.CorpSn,this.cboCorp,"Name","CorpSN",new string[]{"CorpSN"});		
        }

        /// <summary>
        /// The department is reset in both branches so Dept never reports a department of a
        /// previous corporation, and subscribers are notified only after this reset.
        /// </summary>
        private void cboCorp_SelectedValueChanged(object sender, EventArgs e)
        {
		    if(this.cboCorp.SelectedIndex < 0)
		    {
			    this.cboDept.Value = null;
			    this.cboDept.Text = string.Empty;
			    this.treeViewForm .DropDownTreeView .Nodes.Clear() ;
		    }
		    else
		    {
			    this.cboDept.Value = null;
			    this.cboDept.Text = string.Empty;
			    this.treeViewForm.LoadDeptList(this.cboCorp.SelectedValue .ToString ());
		    }
		    //处理事件通知机制
		    if(this.CorpSelectedChanged != null)
		    {
			    this.CorpSelectedChanged(sender,e);
		    }
        }

        private void cboCorp_KeyUp(object sender, KeyEventArgs e)
        {
            C1Extension.MatchCboByTextOnKeyUp(this.cboCorp, e, "SSN, Name,ORGCODE", true);
        }

        public string Corp
        {
            get
            {
                //1. 未选择时,返回Emtpty
			    if(cboCorp.SelectedIndex <= -1)
			    {
				    return "";
			    }
			    //2. 有选择时返回所在选择值
			    else
			    {
				    return this.cboCorp.SelectedValue.ToString();
			    }
            }
        }

        public string Dept
        {
            get
		    {
			    if(this.cboDept.Value != null)
			    {
				    return this.cboDept.Value.ToString();
			    }
			    else
			    {
				    return string.Empty;
			    }
		    }
        }

        /// <summary>
        /// Whitespace-only text also clears Value, so Dept then returns empty.
        /// </summary>
        private void cboDept_TextChanged(object sender, EventArgs e)
        {
            if(string.IsNullOrEmpty(this.cboDept.Text.Trim()) == true)
		    {
			    this.cboDept.Value = null;
			    this.cboDept.Text = string.Empty;
		    }
        }
    }
}
