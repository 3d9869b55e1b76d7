/*
 * Calls CreateObject with false and a "type, assembly" string on the ServiceAccess classes of both
 * the PelmeRia and Zalrilin namespaces, and requires each call to return an actual LateFeePsnModel
 * instance.
 */
using Xunit;
using PelmeRiaAccess = Zalvovik.PelmeRia.DataCollection.ServiceFactory.ServiceAccess;
using ZalrilinAccess = Zalvovik.Zalrilin.DataCollection.ServiceFactory.ServiceAccess;

namespace DataCollection.Tests
{
    public class ServiceAccessTests
    {
        const string TypeInfo = "Zalvovik.PelmeRia.DataCollection.LateFeeModel.LateFeePsnModel,Zalvovik.PelmeRia.DataCollection.LateFeeModel";

        [Fact]
        public void BothLinesCreateALocalObjectFromTypeAndAssembly()
        {
            Assert.IsType<Zalvovik.PelmeRia.DataCollection.LateFeeModel.LateFeePsnModel>(PelmeRiaAccess.CreateObject<object>(false, TypeInfo));
            Assert.IsType<Zalvovik.PelmeRia.DataCollection.LateFeeModel.LateFeePsnModel>(ZalrilinAccess.CreateObject<object>(false, TypeInfo));
        }
    }
}
