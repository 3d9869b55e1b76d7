/*
 * Holds one unit's registration record in memory as plain string fields with get and set methods,
 * plus two properties for the school fields. Every value, including dates, flags, codes and
 * numbers such as CORPSN, is kept as text, so callers must convert it before doing arithmetic or
 * comparing dates. No method checks, trims or converts its input; each getter returns exactly what
 * its setter last received, or null if it was never set. The fields overlap with the columns
 * CorporationInfo writes but do not match them one for one.
 */
namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{
    public class CorpInfo
    {
        /// <summary>
        /// All fields start as null, so a getter called before its setter returns null rather than
        /// an empty string, and callers that concatenate the result or call methods on it must
        /// handle that case.
        /// </summary>
        private string corpsn;
        private string ssn;
        private string feeareacode;
        private string payarea;
        private string superiorcorp;
        private string feetype;
        private string feecorp;
        private string name;
        private string shortname;
        private string corptype;
        private string belong;
        private string ecotype;
        private string tradeproperty;
        private string tradecode;
        private string trade;
        private string superior;
        private string incoregstate;
        private string incoregaddr;
        private string incolicensetype;
        private string incolicenseno;
        private string incolicensedate;
        private string incolicenseusefullife;
        private string approvecorp;
        private string approvedate;
        private string approvefileno;
        private string delegatecorptype;
        private string delegatename;
        private string delegateidno;
        private string delegatetel;
        private string feemanager;
        private string feemanagerdept;
        private string feemanagertel;
        private string feebank;
        private string feebankaccname;
        private string feebankaccount;
        private string paybank;
        private string paybankaccname;
        private string paybankaccount;
        private string orgcode;
        private string ssregorg;
        private string licenseddate;
        private string directorcode;
        private string districtcode;
        private string address;
        private string zip;
        private string tel;
        private string fax;
        private string url;
        private string email;
        private string feemethod;
        private string feeperiod;
        private string dealdelivertype;
        private string offiflag;
        private string officorptype;
        private string corpoffifeetype;
        private string offiapproveflag;
        private string offioneoffflag;
        private string offioneoffstd;
        private string offioneoffenddate;
        private string sretflag;
        private string corpsretfeetype;
        private string agenttype;
        private string deputybank;
        private string psnacctmanagestateofcorp;
        private string zgccorp;
        private string joindiseasemonth;
        private string transtype;
        private string confdate;
        private string status;
        /// <summary>
        /// Named operatorId because operator is a reserved C# keyword; setOPERATOR and getOPERATOR
        /// read and write this field.
        /// </summary>
        private string operatorId;
        private string opdate;
        private string exp_status;
        private string exp_batch_no;
        private string exp_date;
        ///学校类型；
        private string schoolType;
        //学校级别；
        private string schoolCreator;

        /// <summary>
        /// Leaves every field null. No constructor here takes values, so each field that is needed
        /// must be set one by one.
        /// </summary>
        public CorpInfo()
        { }
        //获取与设置Corpsn
        public void setCORPSN(string value) { corpsn = value; }
        /// <summary>
        /// CORPSN is a string here, while CorpChgInfo stores CORPSN as a double, so comparing the
        /// two needs a parse; for example, "1001" must become 1001.0 first.
        /// </summary>
        public string getCORPSN() { return corpsn; }

        //获取与设置ssn
        public void setSSN(string value) { ssn = value; }
        /// <summary>
        /// Kept as text, so leading zeros and any letters in the number survive unchanged.
        /// </summary>
        public string getSSN() { return ssn; }

        //获取与设置feeareacode
        public void setFEEAREACODE(string value) { feeareacode = value; }
        public string getFEEAREACODE() { return feeareacode; }

        //获取与设置payarea
        public void setPAYAREA(string value) { payarea = value; }
        /// <summary>
        /// CorporationInfo has no setter for a PAYAREA column.
        /// </summary>
        public string getPAYAREA() { return payarea; }

        //获取与设置superiorcorp
        public void setSUPERIORCORP(string value) { superiorcorp = value; }
        public string getSUPERIORCORP() { return superiorcorp; }

        //获取与设置feetype
        public void setFEETYPE(string value) { feetype = value; }
        /// <summary>
        /// FEETYPE, and FEECORP below, have no matching setter in CorporationInfo, unlike
        /// FEEAREACODE above.
        /// </summary>
        public string getFEETYPE() { return feetype; }

        //获取与设置feecorp
        public void setFEECORP(string value) { feecorp = value; }
        public string getFEECORP() { return feecorp; }

        //获取与设置name
        public void setNAME(string value) { name = value; }
        /// <summary>
        /// The name is stored exactly as given: no trimming or length check happens, so leading
        /// spaces are still there when getNAME returns it.
        /// </summary>
        public string getNAME() { return name; }

        //获取与设置shortname
        public void setSHORTNAME(string value) { shortname = value; }
        public string getSHORTNAME() { return shortname; }

        //获取与设置corptype
        public void setCORPTYPE(string value) { corptype = value; }
        public string getCORPTYPE() { return corptype; }

        //获取与设置belong
        public void setBELONG(string value) { belong = value; }
        public string getBELONG() { return belong; }

        //获取与设置ecotype
        public void setECOTYPE(string value) { ecotype = value; }
        public string getECOTYPE() { return ecotype; }

        //获取与设置tradeproperty
        public void setTRADEPROPERTY(string value) { tradeproperty = value; }
        public string getTRADEPROPERTY() { return tradeproperty; }

        //获取与设置tradecode
        public void setTRADECODE(string value) { tradecode = value; }
        /// <summary>
        /// Codes are compared as text, so "01" and "1" count as different trade codes here.
        /// </summary>
        public string getTRADECODE() { return tradecode; }

        //获取与设置trade
        public void setTRADE(string value) { trade = value; }
        public string getTRADE() { return trade; }

        //获取与设置superior
        public void setSUPERIOR(string value) { superior = value; }
        public string getSUPERIOR() { return superior; }

        //获取与设置incoregstate
        public void setINCOREGSTATE(string value) { incoregstate = value; }
        public string getINCOREGSTATE() { return incoregstate; }

        //获取与设置incoregaddr
        public void setINCOREGADDR(string value) { incoregaddr = value; }
        public string getINCOREGADDR() { return incoregaddr; }

        //获取与设置incolicensetype
        public void setINCOLICENSETYPE(string value) { incolicensetype = value; }
        public string getINCOLICENSETYPE() { return incolicensetype; }

        //获取与设置incolicenseno
        public void setINCOLICENSENO(string value) { incolicenseno = value; }
        public string getINCOLICENSENO() { return incolicenseno; }

        //获取与设置incolicensedate
        public void setINCOLICENSEDATE(string value) { incolicensedate = value; }
        /// <summary>
        /// The date keeps whatever text format the caller used. Two such dates sort correctly as
        /// strings only if both use the same fixed-width digit layout with the largest unit first.
        /// </summary>
        public string getINCOLICENSEDATE() { return incolicensedate; }

        //获取与设置incolicenseusefullife
        public void setINCOLICENSEUSEFULLIFE(string value) { incolicenseusefullife = value; }
        public string getINCOLICENSEUSEFULLIFE() { return incolicenseusefullife; }

        //获取与设置approvecorp
        public void setAPPROVECORP(string value) { approvecorp = value; }
        public string getAPPROVECORP() { return approvecorp; }

        //获取与设置approvedate
        public void setAPPROVEDATE(string value) { approvedate = value; }
        /// <summary>
        /// Same rule as the license date: the approval date is text and is not validated as a date.
        /// </summary>
        public string getAPPROVEDATE() { return approvedate; }

        //获取与设置approvefileno
        public void setAPPROVEFILENO(string value) { approvefileno = value; }
        public string getAPPROVEFILENO() { return approvefileno; }

        //获取与设置delegatecorptype
        public void setDELEGATECORPTYPE(string value) { delegatecorptype = value; }
        public string getDELEGATECORPTYPE() { return delegatecorptype; }

        //获取与设置delegatename
        public void setDELEGATENAME(string value) { delegatename = value; }
        public string getDELEGATENAME() { return delegatename; }

        //获取与设置delegateidno
        public void setDELEGATEIDNO(string value) { delegateidno = value; }
        /// <summary>
        /// The ID number is text, which keeps every character, including a letter or leading zeros
        /// that a numeric type would drop.
        /// </summary>
        public string getDELEGATEIDNO() { return delegateidno; }

        //获取与设置delegatetel
        public void setDELEGATETEL(string value) { delegatetel = value; }
        public string getDELEGATETEL() { return delegatetel; }

        //获取与设置feemanager
        public void setFEEMANAGER(string value) { feemanager = value; }
        public string getFEEMANAGER() { return feemanager; }

        //获取与设置feemanagerdept
        public void setFEEMANAGERDEPT(string value) { feemanagerdept = value; }
        public string getFEEMANAGERDEPT() { return feemanagerdept; }

        //获取与设置feemanagertel
        public void setFEEMANAGERTEL(string value) { feemanagertel = value; }
        public string getFEEMANAGERTEL() { return feemanagertel; }

        //获取与设置feebank
        public void setFEEBANK(string value) { feebank = value; }
        public string getFEEBANK() { return feebank; }

        //获取与设置feebankaccname
        public void setFEEBANKACCNAME(string value) { feebankaccname = value; }
        public string getFEEBANKACCNAME() { return feebankaccname; }

        //获取与设置feebankaccount
        public void setFEEBANKACCOUNT(string value) { feebankaccount = value; }
        /// <summary>
        /// Account numbers as strings keep every digit; held in a double, an account number longer
        /// than about 15 significant digits would lose precision.
        /// </summary>
        public string getFEEBANKACCOUNT() { return feebankaccount; }

        //获取与设置paybank
        public void setPAYBANK(string value) { paybank = value; }
        /// <summary>
        /// PAYBANK, PAYBANKACCNAME and PAYBANKACCOUNT have no setters in CorporationInfo, while the
        /// three FEEBANK values above do.
        /// </summary>
        public string getPAYBANK() { return paybank; }

        //获取与设置paybankaccname
        public void setPAYBANKACCNAME(string value) { paybankaccname = value; }
        public string getPAYBANKACCNAME() { return paybankaccname; }

        //获取与设置paybankaccount
        public void setPAYBANKACCOUNT(string value) { paybankaccount = value; }
        public string getPAYBANKACCOUNT() { return paybankaccount; }

        //获取与设置orgcode
        public void setORGCODE(string value) { orgcode = value; }
        public string getORGCODE() { return orgcode; }

        //获取与设置ssregorg
        public void setSSREGORG(string value) { ssregorg = value; }
        public string getSSREGORG() { return ssregorg; }

        //获取与设置licenseddate
        public void setLICENSEDDATE(string value) { licenseddate = value; }
        public string getLICENSEDDATE() { return licenseddate; }

        //获取与设置directorcode
        public void setDIRECTORCODE(string value) { directorcode = value; }
        public string getDIRECTORCODE() { return directorcode; }

        //获取与设置districtcode
        public void setDISTRICTCODE(string value) { districtcode = value; }
        /// <summary>
        /// The district code is text, so its exact digits, including leading zeros, are kept.
        /// </summary>
        public string getDISTRICTCODE() { return districtcode; }

        //获取与设置address
        public void setADDRESS(string value) { address = value; }
        public string getADDRESS() { return address; }

        //获取与设置zip
        public void setZIP(string value) { zip = value; }
        /// <summary>
        /// ZIP is text, so a leading zero is not lost.
        /// </summary>
        public string getZIP() { return zip; }

        //获取与设置tel
        public void setTEL(string value) { tel = value; }
        public string getTEL() { return tel; }

        //获取与设置fax
        public void setFAX(string value) { fax = value; }
        public string getFAX() { return fax; }

        //获取与设置url
        public void setURL(string value) { url = value; }
        public string getURL() { return url; }

        //获取与设置email
        public void setEMAIL(string value) { email = value; }
        public string getEMAIL() { return email; }

        //获取与设置feemethod
        public void setFEEMETHOD(string value) { feemethod = value; }
        public string getFEEMETHOD() { return feemethod; }

        //获取与设置feeperiod
        public void setFEEPERIOD(string value) { feeperiod = value; }
        public string getFEEPERIOD() { return feeperiod; }

        //获取与设置dealdelivertype
        public void setDEALDELIVERTYPE(string value) { dealdelivertype = value; }
        public string getDEALDELIVERTYPE() { return dealdelivertype; }

        //获取与设置offiflag
        public void setOFFIFLAG(string value) { offiflag = value; }
        /// <summary>
        /// OFFIFLAG, OFFICORPTYPE, CORPOFFIFEETYPE, OFFIAPPROVEFLAG and OFFIONEOFFFLAG have no
        /// setters in CorporationInfo; of the OFFI values, only OFFIONEOFFSTD and OFFIONEOFFENDDATE
        /// do.
        /// </summary>
        public string getOFFIFLAG() { return offiflag; }

        //获取与设置officorptype
        public void setOFFICORPTYPE(string value) { officorptype = value; }
        public string getOFFICORPTYPE() { return officorptype; }

        //获取与设置corpoffifeetype
        public void setCORPOFFIFEETYPE(string value) { corpoffifeetype = value; }
        public string getCORPOFFIFEETYPE() { return corpoffifeetype; }

        //获取与设置offiapproveflag
        public void setOFFIAPPROVEFLAG(string value) { offiapproveflag = value; }
        public string getOFFIAPPROVEFLAG() { return offiapproveflag; }

        //获取与设置offioneoffflag
        public void setOFFIONEOFFFLAG(string value) { offioneoffflag = value; }
        public string getOFFIONEOFFFLAG() { return offioneoffflag; }

        //获取与设置offioneoffstd
        public void setOFFIONEOFFSTD(string value) { offioneoffstd = value; }
        public string getOFFIONEOFFSTD() { return offioneoffstd; }

        //获取与设置offioneoffenddate
        public void setOFFIONEOFFENDDATE(string value) { offioneoffenddate = value; }
        public string getOFFIONEOFFENDDATE() { return offioneoffenddate; }

        //获取与设置sretflag
        public void setSRETFLAG(string value) { sretflag = value; }
        /// <summary>
        /// SRETFLAG has no setter in CorporationInfo, although CORPSRETFEETYPE below does.
        /// </summary>
        public string getSRETFLAG() { return sretflag; }

        //获取与设置corpsretfeetype
        public void setCORPSRETFEETYPE(string value) { corpsretfeetype = value; }
        public string getCORPSRETFEETYPE() { return corpsretfeetype; }

        //获取与设置agenttype
        public void setAGENTTYPE(string value) { agenttype = value; }
        /// <summary>
        /// AGENTTYPE has no setter in CorporationInfo.
        /// </summary>
        public string getAGENTTYPE() { return agenttype; }

        //获取与设置deputybank
        public void setDEPUTYBANK(string value) { deputybank = value; }
        public string getDEPUTYBANK() { return deputybank; }

        //获取与设置psnacctmanagestateofcorp
        public void setPSNACCTMANAGESTATEOFCORP(string value) { psnacctmanagestateofcorp = value; }
        public string getPSNACCTMANAGESTATEOFCORP() { return psnacctmanagestateofcorp; }

        //获取与设置zgccorp
        public void setZGCCORP(string value) { zgccorp = value; }
        /// <summary>
        /// ZGCCORP has no setter in CorporationInfo.
        /// </summary>
        public string getZGCCORP() { return zgccorp; }

        //获取与设置joindiseasemonth
        public void setJOINDISEASEMONTH(string value) { joindiseasemonth = value; }
        /// <summary>
        /// Kept as a string, so any month value is stored as text with no range check.
        /// </summary>
        public string getJOINDISEASEMONTH() { return joindiseasemonth; }

        //获取与设置transtype
        public void setTRANSTYPE(string value) { transtype = value; }
        public string getTRANSTYPE() { return transtype; }

        //获取与设置confdate
        public void setCONFDATE(string value) { confdate = value; }
        public string getCONFDATE() { return confdate; }

        //获取与设置status
        public void setSTATUS(string value) { status = value; }
        /// <summary>
        /// The status is free text: no list of allowed values is enforced here.
        /// </summary>
        public string getSTATUS() { return status; }

        //获取与设置operator
        public void setOPERATOR(string value) { operatorId = value; }
        public string getOPERATOR() { return operatorId; }

        //获取与设置opdate
        public void setOPDATE(string value) { opdate = value; }
        /// <summary>
        /// OPDATE is a string here but a double in CorpChgInfo, so moving it between the two
        /// classes needs a conversion.
        /// </summary>
        public string getOPDATE() { return opdate; }

        //获取与设置exp_status
        public void setEXP_STATUS(string value) { exp_status = value; }
        public string getEXP_STATUS() { return exp_status; }

        //获取与设置exp_batch_no
        public void setEXP_BATCH_NO(string value) { exp_batch_no = value; }
        /// <summary>
        /// The export batch number is a string here, whereas CorpChgInfo holds EXP_BATCH_NO as a
        /// double.
        /// </summary>
        public string getEXP_BATCH_NO() { return exp_batch_no; }

        //获取与设置exp_date
        public void setEXP_DATE(string value) { exp_date = value; }
        public string getEXP_DATE() { return exp_date; }
        /// <summary>
        /// 学校类型；
        /// </summary>
        public string SchoolType
        {
            // Unlike the other fields, this is a property, so callers read and assign it with
            // property syntax rather than get/set methods. CorporationInfo writes a SCHOOLTYPE
            // column of the same name through setSCHOOLTYPE.
            get
            {
                return schoolType;
            }
            set
            {
                this.schoolType = value;
            }

        }
        //学校级别；
        public string SchoolCreator
        {
            // Also a property; CorporationInfo writes a SCHOOLCREATOR column of the same name
            // through setSCHOOLCREATOR.
            get
            {
                return schoolCreator;
            }
            // Stores the value with no check, so null and empty strings are both accepted.
            set
            {
                this.schoolCreator = value;
            }
        }
    }
}
