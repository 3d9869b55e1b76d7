/*
 * Maps a bureau code string to a newly built array of corp medical codes. Eight codes, "10" to
 * "80" in steps of ten, each have an entry. Any other value, including null, which a string switch
 * sends to default, returns null, so callers must check the result before indexing it.
 */
namespace Zalvovik.Zalrilin.DataCollection.Common
{
  public class BureausMedicalSubsidy
  {
    public static string[] getMeidicalSubsidyByBUREAUS(string BUREAUS)
    {
      string[] arrCORP_MED=null;

      switch(BUREAUS)
      {
        case "10":
          arrCORP_MED=(new string[]{"880"});
          break;
        case "20":
          arrCORP_MED=(new string[]{"860"});
          break;
        case "30":
          arrCORP_MED=(new string[]{"340"});
          break;
        case "40":
          arrCORP_MED=(new string[]{"840"});
          break;
        case "50":
          // "50" is the only bureau with more than one code; its array has seven entries, and the
          // others have one each.
          arrCORP_MED=(new string[]{"850", "890","160", "350","900","910","920"});
          break;
        case "60":
          arrCORP_MED=(new string[]{"870"});
          break;
        case "70":
          arrCORP_MED=(new string[]{"150"});
          break;
        case "80":
          arrCORP_MED=(new string[]{"820"});
          break;
        default:
          // Unknown bureaus get null rather than an empty array.
          arrCORP_MED=null;
          break;
      }
      return arrCORP_MED;}
  }
}
