/*
 * Overrides the launch setup to build a transaction, then a DmsStorageTypeForm for
 * DmsStorageTypeEntry.
 */
using Ice.Lib.Framework;
using System.Windows.Forms;

namespace Ice.Lib.App
{
    public class Launch : Ice.Lib.Framework.EpiBaseLaunch
    {

        protected override void InitializeLaunch()
        {
            lTrans = new Ice.UI.App.DmsStorageTypeEntry.Transaction(this);
            // Created after lTrans because the form receives that transaction.
            lForm = new Ice.UI.App.DmsStorageTypeEntry.DmsStorageTypeForm(lTrans);
        }
    }
}
