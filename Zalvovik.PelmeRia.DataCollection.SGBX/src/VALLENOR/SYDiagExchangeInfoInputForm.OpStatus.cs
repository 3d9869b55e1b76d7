/*
 * Adds to the partial form class a private enumeration naming four operation states: none,
 * add-new, edit and delete.
 */
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using C1.Win.C1FlexGrid;
using Zalvovik.PelmeRia.DataCollection.Common;
using C1.Win.C1Input;

namespace Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR
{
    public partial class SYDiagExchangeInfoInputForm : Form
    {
        private enum enumOpStatus
        {
            /// <summary>
            /// As the first member, opNone equals zero and is the default value of an unassigned
            /// field of this type.
            /// </summary>
            opNone,
            opAddNew,
            opEdit,
            opDelete,
        };
    }
}
