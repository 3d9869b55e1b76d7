/*
 * Integer category codes that are not contiguous: 1 to 22 run in sequence, the rest are declared
 * out of numeric order, and numbers such as 23 to 26 have no member.
 */
namespace Zalvovik.PelmeRia.DataCollection.Common
{
    /// <summary>
    ///参保人员类别
    /// </summary>
    public enum D_FEEPSNTYPE_Enums
    {
        BSCZZG=1,
        WBCZZG=2,
        BSNCLDL=3,
        WBNCLDL12=4,
        BSCZGTGSH=5,
        BSCZGG=6,
        WBCZGG=7,
        BSNCGG=8,
        WBNCGG=9,
        BSCZZYZYRY=10,
        BSCZZMZYRY=11,
        TXRY=12,
        TZRY=13,
        LXRY=14,
        BSCZDLXGZG=15,
        BSCZSQDXJYRY=16,
        LXFJFRY=17,
        FJFRY=18,
        QTRY=19,
        WDNMG1=20,
        BSNMG=21,
        BSCZKNLHJYRY=22,
        /// <summary>
        /// From here on, declaration order differs from value order; casting an unlisted number
        /// gives an unnamed value.
        /// </summary>
        BSCZZZCYRY=27,
        GATCYRY=46,
        SYRY=43,
        YGGDBSCZGTGSH=31,
        WDARY=32,
        ZHJYDWJRY=34,
        BSNMGYZDY1=35,
        BSNMGY24HWY1=36,
        BSNCLDLYZDY12=37,
        BSNCLDLY24HWY12=38,
        CLCBRY=39,       
        BSNCZYZYZ=40,
        BSNCGTGSH=41,       
    }
}
