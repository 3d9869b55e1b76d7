/*
 * Shows a company's departments as a tree inside a C1 drop-down and hands the chosen one back to
 * the owning control. LoadDeptList fills the top level from CorpFacade and recurses through
 * LoadChildDepts, one facade call per node, storing each department ID in the node's Tag. A
 * double-click or Enter then copies the node's Tag and Text to the owner control's Value and Text
 * and closes the drop-down.
 */
using System.Data;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.Facade;

namespace Zalvovik.PelmeRia.DataCollection.TreeViewComboBox
{
    /// <summary>
    /// 部门下拉树：作为C1DropDownControl的下拉窗口，以树形显示单位的部门
    /// 选中部门后，下拉控件的Value为部门ID，Text为部门名称
    /// </summary>
    public class DropDownTreeViewForm : C1.Win.C1Input.DropDownForm
    {
        private TreeView dropDownTreeView;

        public DropDownTreeViewForm()
        {
            this.dropDownTreeView = new TreeView();
            this.dropDownTreeView.Dock = DockStyle.Fill;
            // Keeps the selected node highlighted when the tree loses focus, so the current choice
            // stays visible.
            this.dropDownTreeView.HideSelection = false;
            this.dropDownTreeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.dropDownTreeView_NodeMouseDoubleClick);
            this.dropDownTreeView.KeyDown += new KeyEventHandler(this.dropDownTreeView_KeyDown);

            this.ClientSize = new System.Drawing.Size(240, 260);
            this.Controls.Add(this.dropDownTreeView);
        }

        /// <summary>
        /// 部门树
        /// </summary>
        public TreeView DropDownTreeView
        {
            get { return this.dropDownTreeView; }
        }

        /// <summary>
        /// 加载单位的部门列表：单位本身（一级部门）为根，下级部门逐级挂在上级部门下
        /// </summary>
        /// <param name="corpSN">单位顺序号</param>
        public void LoadDeptList(string corpSN)
        {
            // Cleared first so that reloading for another corpSN does not add to the previous
            // tree.
            this.dropDownTreeView.Nodes.Clear();

            CorpFacade corpFacade = new CorpFacade();
            DataSet ds = corpFacade.GetFirstLevelDepartmentInfo(corpSN);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                TreeNode node = new TreeNode(dr["NAME"].ToString());
                node.Tag = dr["ID"].ToString();
                this.dropDownTreeView.Nodes.Add(node);
                this.LoadChildDepts(corpFacade, node);
            }

            // Expanding only after the whole tree is built shows every level at once.
            this.dropDownTreeView.ExpandAll();
        }

        private void LoadChildDepts(CorpFacade corpFacade, TreeNode parent)
        {
            // Recursion goes as deep as the department hierarchy, with one query per node, leaves
            // included.
            DataSet ds = corpFacade.GetChildDepartments(parent.Tag.ToString());
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                TreeNode node = new TreeNode(dr["NAME"].ToString());
                node.Tag = dr["ID"].ToString();
                parent.Nodes.Add(node);
                this.LoadChildDepts(corpFacade, node);
            }
        }

        private void dropDownTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            this.SelectDept(e.Node);
        }

        private void dropDownTreeView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.SelectDept(this.dropDownTreeView.SelectedNode);
            }
        }

        /// <summary>
        /// 把选中的部门交给下拉控件并关闭下拉窗口
        /// </summary>
        private void SelectDept(TreeNode node)
        {
            // Enter with no node selected arrives here as null and leaves the owner's value
            // unchanged.
            if (node == null)
            {
                return;
            }

            this.OwnerControl.Value = node.Tag;
            this.OwnerControl.Text = node.Text;
            this.CloseDropDown();
        }
    }
}
