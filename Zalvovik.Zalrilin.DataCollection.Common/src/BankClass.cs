/*
 * Declares an empty sealed class with no state and a constructor that does nothing.
 */
namespace Zalvovik.Zalrilin.DataCollection.Common
{
  public sealed class BankClass
  {
    public BankClass()
    {
    }
  }
}
