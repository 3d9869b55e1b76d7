/*
 * Fills a tree with the departments of one company and serves it as the drop-down window of a C1
 * drop-down control. LoadDeptList reads the departments through CorpFacade and nests each one
 * under its DEPT_BELONG parent, so it must run before the list is opened. Double-clicking a node
 * or pressing Enter on it hands the node's ID and name to the owner control and closes the window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.TreeViewComboBox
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
            // Keeps the selected node highlighted when the tree loses focus.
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
        /// 加载单位的部门列表
        /// </summary>
        /// <param name="corpSN">单位顺序号</param>
        public void LoadDeptList(string corpSN)
        {
            this.dropDownTreeView.Nodes.Clear();
            // 清空后不留上一单位的选中部门（Mono的TreeView在Clear后仍保留SelectedNode）
            this.dropDownTreeView.SelectedNode = null;

            DataSet ds = new CorpFacade().GetCorpAndDept(corpSN);
            DataTable dtDept = ds.Tables["m_department"];

            // 按部门ID建立节点，再按上级部门（DEPT_BELONG）挂到父节点下，找不到上级的为根节点
            Dictionary<string, TreeNode> nodes = new Dictionary<string, TreeNode>();
            // Nodes are created in a first pass so that a parent listed after its child can still
            // be found in the second pass. A later row with the same ID replaces the earlier node
            // in the map.
            foreach (DataRow dr in dtDept.Rows)
            {
                TreeNode node = new TreeNode(dr["NAME"].ToString());
                node.Tag = dr["ID"].ToString();
                nodes[node.Tag.ToString()] = node;
            }
            foreach (DataRow dr in dtDept.Rows)
            {
                TreeNode node = nodes[dr["ID"].ToString()];
                TreeNode parent;
                // A DEPT_BELONG that matches no ID, or that is the row's own ID, makes the node a
                // root.
                if (nodes.TryGetValue(dr["DEPT_BELONG"].ToString(), out parent) && parent != node)
                {
                    parent.Nodes.Add(node);
                }
                else
                {
                    this.dropDownTreeView.Nodes.Add(node);
                }
            }

            this.dropDownTreeView.ExpandAll();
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
            // Enter with nothing selected does nothing.
            if (node == null)
            {
                return;
            }

            // Tag holds the ID as a string, so Value receives the string form of the department
            // ID.
            this.OwnerControl.Value = node.Tag;
            this.OwnerControl.Text = node.Text;
            this.CloseDropDown();
        }
    }
}
