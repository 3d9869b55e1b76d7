/*
 * Adds a private enumeration of four operation states to the partial form class, visible only
 * inside that form.
 */
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using C1.Win.C1Input;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using Zalvovik.PelmeRia.DataCollection.Common;

namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    public partial class GSInhExchangeInfoInputForm : Form
    {
        private enum enumOpStatus
        {
            /// <summary>
            /// As the first member without an explicit value, this equals zero and is the enum's
            /// default value.
            /// </summary>
            opNone,
            opAddNew,
            opEdit,
            opDelete
        }
    }
}
