/*
 * Adds a private enumeration of the form's operation states to this partial form class, with no
 * operation as the starting state.
 */
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using C1.Win.C1List;
using System.Windows.Forms;
using C1.Win.C1Preview;
using System.Resources;

namespace Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR
{
	/// <summary>
	/// SYInhExchangeInfoInputForm 的摘要说明。
	/// </summary>
	public partial class SYInhExchangeInfoInputForm : System.Windows.Forms.Form
	{
		private enum enumOpStatus
		{
			/// <summary>
			/// Zero makes opNone the default for an unset field of this type; the members below
			/// follow as 1, 2 and 3.
			/// </summary>
			opNone = 0,
			opAddNew,
			opEdit,
			opDelete
		}
	}
}
