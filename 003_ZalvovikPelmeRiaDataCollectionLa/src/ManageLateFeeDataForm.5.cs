namespace Zalvovik.PelmeRia.DataCollection.LateFeeBizForm
{
    using System.Windows.Forms;
    using C1.C1Excel;
    using Zalvovik.PelmeRia.DataCollection.ClientCommon.Util;
    using Zalvovik.PelmeRia.DataCollection.Common;
    using Zalvovik.PelmeRia.DataCollection.Common.Properties;
    using Zalvovik.PelmeRia.DataCollection.Facade;
    using Zalvovik.PelmeRia.DataCollection.LateFeeModel.DataSets;
    using Zalvovik.PelmeRia.DataCollection.LateFeeModel.Dto;
    using C1.Win.C1Preview;

    public partial class ManageLateFeeDataForm : Form
    {
        /// <summary>
        /// Signature for a method that reports an error message against the control it belongs to;
        /// the control argument is the one the message describes.
        /// </summary>
        private delegate void ErrInfoMethond(Control sender, string errMsg);
    }
}
