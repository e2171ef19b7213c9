/*
 * Manages a single-line, 48-character licence file kept under the user's local application data
 * folder. ObtainLicence downloads a trial licence for this machine's code, appends a checksum and
 * saves it. CheckValidLicenceFile later reads that file into the private fields and validates it
 * against the current volume serial and the checksum. The getters and IsEnabled only report fields
 * set by those calls or by RegisterNow, so one of them must run first. A trial runs for 30 days
 * from its load date, and a parseable registration date marks the licence as paid.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Management;
using Microsoft.Win32;
using System.Globalization;
using System.Net;
using System.Diagnostics;

namespace PR1004___Outlook_Tools
{
    public class LicenceNoUI
    {
        #region "module properties"
        /// <summary>
        /// Set to true only by CheckValidLicenceFile, RegisterNow or ObtainLicence, after the file
        /// has validated with a registration date.
        /// </summary>
        private Boolean Registered=false;
        /// <summary>
        /// Only assigned for an unexpired trial; it keeps its previous value for a registered or
        /// expired licence.
        /// </summary>
        private int DaysToRun=0;
        /// <summary>
        /// Set to true by CheckValidLicenceFile but reset to false only in ObtainLicence.
        /// </summary>
        private Boolean Expired=false;
        private DateTime loadDate=DateTime.MaxValue;
        private DateTime regDate=DateTime.MinValue;
        private string regCode="";
        private string serialCode="";
        private string machineCode="";
        private string IntCode="";
        /// <summary>
        /// The en-GB culture makes the "dd/MM/yy" strings built in ReadLicenceFile parse day-first.
        /// </summary>
        private IFormatProvider GBdates=new CultureInfo("en-GB", true);
        #endregion
        //*********************************************************************
        public Boolean IsRegistered() { return Registered; }
        //*********************************************************************
        public Boolean IsEnabled()
        {
            // Expired starts false, so this returns true before any licence has been checked.
            if (Registered==true) { return true; }
            if (Expired==false) { return true; }
            return false;
        }
        //*********************************************************************
        public int GetDaysToRun() { return DaysToRun; }
        //*********************************************************************
        public string GetSerialCode() { return serialCode; }
        //*********************************************************************
        public string GetMachineCode() { return machineCode; }
        //*********************************************************************
        public string GetRegCode() { return regCode; }
        //*********************************************************************
        public Boolean CheckValidLicenceFile()
        {
            // Cleared first so that a file that fails validation leaves the instance unregistered.
            Registered=false;

            //if the licence file is invalid, reset details and exit
            if (IsLicenceValid() == false) { return false; }

            //if now() > date of loading then error
            if (regDate>DateTime.MinValue)
            {
                Registered=true;
            }
            else
            {
                // Example: loaded 01/03 and checked on 15/03 gives 14 days and DaysToRun 16; on
                // 31/03 days is 30 and the trial is expired.
                TimeSpan t=DateTime.Today.Date - loadDate.Date;
                int days=t.Days;

                if (days>=30)
                {
                    Expired=true;
                }
                else
                {
                    DaysToRun = 30-days;
                }
            }

            // Also returns true for an expired trial, so callers must still consult HasExpired or
            // IsEnabled.
            return true;
        }
        //*********************************************************************
        public Boolean HasExpired()
        {
            return Expired;
        }
        //*********************************************************************
        public Boolean IsLicenceValid()
        {
            //open the file
            string licencefile="";
            // Despite its name, error is true for success; it stays true only if open, read and
            // check all succeed, and the && skips later steps after a failure.
            Boolean error=OpenLicenceFile(ref licencefile);

            //read it into the variables
            if ((error==true) && (ReadLicenceFile(licencefile)==false)) { error=false; }

            //check if it is valid
            if ((error==true) && (CheckLicenceFile(licencefile)==false)) { error=false; }

            return error;
        }
        //*********************************************************************
        public string GetLicenceFileName()
        {
            // The directory is created on demand; a failure here reaches callers as an empty file
            // name.
            string path = String.Format("{0}\\DrareNor\\CWOutlookTools", Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));

            if (Directory.Exists(path)==false)
            {
                try
                {
                    Directory.CreateDirectory(path);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Unable to create application path under LocalApplication directory.\n\nPlease contact your system administrator to resolve the problem.", "LocalApplication directory locked", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // An empty path makes the StreamReader constructor in OpenLicenceFile throw,
                    // which that method turns into false.
                    return "";
                }
            }

            return String.Format("{0}\\licence.lic", path);
        }
        //*********************************************************************
        private Boolean OpenLicenceFile(ref string LicenceDetails)
        {
            try
            {
                StreamReader fileStream = new StreamReader(GetLicenceFileName());
                // Only the first line is used; an empty file gives null, which ReadLicenceFile
                // rejects.
                LicenceDetails = fileStream.ReadLine();
                fileStream.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        //*********************************************************************
        private Boolean ReadLicenceFile(string licencefile)
        {
            if (licencefile == null) { return false; }
            // Layout: 0-5 load date ddMMyy, 6-11 registration date, 12-19 machine code, 20-27
            // serial, 28-43 registration code, 44-47 checksum.
            if (licencefile.Length != 48) { return false; }

            string sDate = licencefile.Substring(0,6);

            // Inserting at 4 before 2 keeps the second index valid: "010324" becomes "0103/24" and
            // then "01/03/24".
            sDate=sDate.Insert(4,"/");
            sDate=sDate.Insert(2,"/");

            try
            {
                loadDate = DateTime.Parse(sDate, GBdates);
            }
            catch(Exception ex)
            {
                // An unparseable load date fails the whole read, but fields set earlier in this
                // call are not rolled back.
                return false;
            }

            sDate=licencefile.Substring(6,6);
            sDate=sDate.Insert(4,"/");
            sDate=sDate.Insert(2,"/");

            try
            {
                regDate=DateTime.Parse(sDate, GBdates);
            }
            catch(Exception ex)
            {
                // A registration date that doesn't parse, such as "000000", means the licence is
                // treated as an unpaid trial.
                regDate=DateTime.MinValue;
            }

            machineCode=licencefile.Substring(12,8);
            regCode=licencefile.Substring(28,16);
            serialCode=licencefile.Substring(20,8);

            return true;
        }
        //*********************************************************************
        public Boolean ReadLicenceFile()
        {
            string licencefile="";
            if (OpenLicenceFile(ref licencefile)==false) { return false; }
            // Reloads the fields from disk without validating them.
            return ReadLicenceFile(licencefile);
        }
        //*********************************************************************
        private Boolean CheckLicenceFile(String licencefile)
        {
            if (licencefile == null) { return false; }
            if (licencefile.Length != 48) { return false; }

            // A licence copied from another machine fails here because its stored machine code
            // differs.
            string mCode=GetVolumeSerial();

            //Compare given Machine Code to Machine Code
            if (mCode!=machineCode) { return false; }

            //If the load date is in the future then not valid
            if (loadDate.Date > DateTime.Today.Date) { return false; }

            string vCode="";
            string plCode="";
            string dCode="";
            string pdCode="";

            int regHexVCode=0;
            int regHexPLCode=0;
            int regHexDCode=0;
            int regHexPDCode=0;

            string testCode="";

            //If regDate <> 0 Then regcode
            if (regDate>DateTime.MinValue)
            {
                // One hex character becomes 0-15; HexToStr pads it to four characters and the last
                // is kept, so 'b' gives 11, "000B" and then "B".
                IntCode=HexToStr(HexToInt(regCode.Substring(9,1)));
                IntCode=IntCode.Substring(IntCode.Length-1,1);

                // Each of the four groups takes four characters from the machine and serial codes
                // (the third uses IntCode) and reads them as a four-digit hex value.
                vCode = machineCode.Substring(2,1) + serialCode.Substring(1,1) + machineCode.Substring(4,1) + serialCode.Substring(4,1);
                plCode = machineCode.Substring(5,1) + serialCode.Substring(0,1) + machineCode.Substring(0,1) + serialCode.Substring(7,1);
                dCode = serialCode.Substring(6,1) + IntCode + machineCode.Substring(1,1) + machineCode.Substring(6,1);
                pdCode = machineCode.Substring(3,1) + serialCode.Substring(5,1) + machineCode.Substring(7,1) + serialCode.Substring(3,1);

                // Every value and every constant is below 65536, so each XOR result prints as
                // exactly four hex digits and testCode is 16 characters long.
                regHexVCode = HexToInt(vCode) ^ 6599;
                regHexPLCode = HexToInt(plCode) ^ 54859;
                regHexDCode = HexToInt(dCode) ^ 41205;
                regHexPDCode = HexToInt(pdCode) ^ 15912;


                testCode = HexToStr(regHexVCode) + HexToStr(regHexPLCode) + HexToStr(regHexDCode) + HexToStr(regHexPDCode);

                // HexToStr output is uppercase, so a registration code in lowercase hex never
                // matches.
                if (testCode != regCode) { return false; }
            }

            //compare checksum
            if (GetChecksum(licencefile)!=licencefile.Substring(44,4)) { return false; }

            return true;
        }
        //*********************************************************************
        public string GetChecksum(string licencefile)
        {
            // Computes a weighted sum of the first 44 characters with weights 57 down to 14; the
            // maximum, 15 × 1562 = 23430, is 0x5B86, so the result is always four characters.
            int tsum=0;
            int n=57;

            for (int i=0; i<44; i++)
            {
                // Non-hex characters add 0. Input shorter than 44 characters makes Substring
                // throw. Example: a '1' followed by 43 zeros gives 57, which returns "0039".
                tsum = tsum + (HexToInt(licencefile.Substring(i,1)) * n);
                n=n-1;
            }

            return HexToStr(tsum);
        }

        //*********************************************************************
        public int HexToInt(string HexString)
        {
            int iValue = 0;

            char[] chars = HexString.ToCharArray();
            for (int i = 0; i < chars.Length; i++) 
            {
                char c = chars[i];
                // Characters that are not hex digits add nothing but still shift the value, so
                // "1G" gives 16; an empty string gives 0.
                if ((c >= '0') && (c <= '9'))
                    iValue += (int)(c - '0');
                if ((c >= 'A') && (c <= 'F'))
                    iValue += (int)(c - 'A' + 10);
                if ((c >= 'a') && (c <= 'f'))
                    iValue += (int)(c - 'a' + 10);
            
                // The multiply is skipped after the final digit, so "1F" becomes (1 × 16) + 15 =
                // 31.
                if (i < chars.Length - 1)
                    iValue *= 0x10;
            }
            return iValue;
        }
        //*********************************************************************
        public string HexToStr(int HexNum)
        {
        	string strNum=HexNum.ToString("x").ToUpper();
        	string padding="00000000";
        	
            // Pads only up to four digits; longer values are returned unchanged.
            if (strNum.Length<4) { strNum=padding.Substring(0,4-strNum.Length)+strNum; }

            return strNum;
        }
        //*********************************************************************
        public Boolean RegisterNow()
        {
            Register rform=new Register();
            // The dialog receives the current codes, so the fields must already be loaded by an
            // earlier read.
            rform.Machine=machineCode;
            rform.Serial=serialCode;

            if (rform.ShowDialog()!=DialogResult.OK) { return false; }

            // Registration codes of any length other than 16 are rejected before the file is
            // touched.
            if (rform.RegistrationCode.Length != 16) { return false; }

            string licencefile="";
            OpenLicenceFile(ref licencefile);

            // The new line keeps the original load date, uses today as the registration date, and
            // copies the machine and serial codes. The entered code and a fresh checksum are then
            // appended, giving 48 characters.
            string sfile=licencefile.Substring(0,6);
            sfile=sfile+DateTime.Today.ToString("ddMMyy");
            sfile= sfile + licencefile.Substring(12,16);
            sfile= sfile + rform.RegistrationCode;
            sfile= sfile + GetChecksum(sfile);

            // Loads the candidate into the fields so that CheckLicenceFile compares against the
            // new registration code and date.
            ReadLicenceFile(sfile);

            if (CheckLicenceFile(sfile)==false)
            {
                MessageBox.Show("The serial number and registration code entered are not valid.\n\nPlease check the information and enter them again.\n\nIf the problem persists contact customer services on sales@vendor.example", "Invalid registration");
                return false;
            }
            else
            {
                // The candidate replaces the licence file only after it has validated.
                StreamWriter fileStream = new StreamWriter(GetLicenceFileName());
                fileStream.WriteLine(sfile);
                fileStream.Close();

                MessageBox.Show("Thank you for purchasing BELROREN Tools for Outlook", "Registration successful");
                Registered=true;
            
                return true;
            }
        }
        //*********************************************************************
        public void Purchase()
        {
            // Hands the purchase URL to the shell, which opens it in the default browser.
            Process.Start("http://www.vendor.example/default.asp?software/product.asp?PID=14&Tab=4");
        }
        //*********************************************************************
        public static string GetVolumeSerial()
        {
            try
            {
                //Ideally use the system drive volume serial, but if this isn't permitted,
                //fall back to the Windows product ID - not as accurate tho.
                string systemDrive=Environment.SystemDirectory;
                // Keeps the drive letter, for example "C" from "C:\Windows\system32", for the WMI
                // logical disk lookup.
                systemDrive=systemDrive.Substring(0,1);

                ManagementObject o=new ManagementObject("win32_logicaldisk.deviceid=\"" + systemDrive + ":\"");
                o.Get();
            
                // The WMI volume serial is an 8-hex-digit string, which matches the 8-character
                // machine code slice.
                return o["VolumeSerialNumber"].ToString();
            }
            catch
            {
                RegistryKey CVkey=Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion", false);
                string sProdId=CVkey.GetValue("ProductID","").ToString();

                if (sProdId.Length<13)
                {
                    MessageBox.Show("Unable to obtain unique ID. Please contact support@vendor.example", "Error obtaining ID");
                    // "ERROR" has five characters, so it can never equal a stored 8-character
                    // machine code.
                    return "ERROR";
                }

                try
                {
                    // Example: a tail "12345-6789012" becomes 123456789012, which is 0x1CBE991A14;
                    // after padding, the last 8 characters give "BE991A14".
                    sProdId=sProdId.Substring(sProdId.Length-13,13).Replace("-","");
                    Int64 iserial=System.Convert.ToInt64(sProdId);

                    sProdId="00000000" + String.Format("{0:X}",iserial);
                    return sProdId.Substring(sProdId.Length-8,8);
                }
                catch
                {
                    MessageBox.Show("Unable to obtain unique ID. Please contact support@vendor.example", "Error obtaining ID");
                    return "ERROR";
                }
            }
        }
        //*********************************************************************
        public Boolean ObtainLicence()
        {
            // Cleared up front so that any early return leaves the instance unregistered.
            Registered=false;

            machineCode=GetVolumeSerial();

            // Cancelling returns false without any network access.
            if (MessageBox.Show("The software needs to connect to the DrareNor server via the internet, in order to obtain a temporary licence for this software. The only information that will be sent is an internally generated machine code, which is " + machineCode + ". This connection is only required when you first run the software. \n\nClick OK to continue, or CANCEL to close the software.", "Internet Registration", MessageBoxButtons.OKCancel)== DialogResult.Cancel)
            {return false;}

            //Get key file
            string url="http://www.vendor.example/software/getlic.asp?PV=14&MC=" + machineCode.ToString();
            try
            {
                WebClient webClient=new WebClient();
                byte[] licBytes=webClient.DownloadData(url);
                // The server text supplies the first 44 characters; the checksum is computed
                // locally and appended. A shorter response throws in GetChecksum and reaches the
                // catch below.
                string licencefile=System.Text.Encoding.ASCII.GetString(licBytes);

                //write checksum bit
                licencefile=licencefile+GetChecksum(licencefile);
          
                //  Write internet file to hd
                StreamWriter fileStream = new StreamWriter(GetLicenceFileName());
                // Written with Write, not WriteLine, so the file holds exactly one line with no
                // terminator.
                fileStream.Write(licencefile);
                fileStream.Flush();
                fileStream.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to access the DrareNor site to download licence file.\n\nPlease try again later. If the problem continues, please contact your network supervisor.", "Unable to obtain licence file");
                return false;
            }
        
            //read file
            string licencefile1="";
            Boolean iserror=false;

            // The saved file is read back, so the copy on disk is what gets validated. All three
            // steps run; after an open failure the empty string simply fails the next two.
            if (OpenLicenceFile(ref licencefile1)==false) { iserror=true; }
            if (ReadLicenceFile(licencefile1)==false) { iserror=true; }
            if (CheckLicenceFile(licencefile1)==false) { iserror=true; }

            if (iserror==true) { return false; }
        
            // Cleared before the trial-period calculation below.
            Expired=false;
        
            Boolean paid=false;
            DaysToRun=0;

            //if now() > date of loading then error
            if (regDate>DateTime.MinValue)
            {
                paid=true;
            }
            else
            {
                TimeSpan t=DateTime.Today.Date - loadDate.Date;
                int days=t.Days;

                if (days>=30)
                {
                    Expired=true;
                }
                else
                {
                    DaysToRun=30-days;
                }
            }

            // An expired trial returns false, but the downloaded file stays on disk.
            if (Expired==true) { return false; }

            // Registered is set only after the expiry test, so it remains false for an expired
            // licence.
            Registered=paid;

            return true;
        }
        //********************************************************************
        //Check the website to see if an upgrade is available
        public void CheckForUpdate()
        {
            try
            {
                string url="http://www.vendor.example/Software/getversion.asp?PV=14";
                WebClient webClient=new WebClient();
                byte[] verBytes=webClient.DownloadData(url);
                string sVersion=System.Text.Encoding.ASCII.GetString(verBytes);
            
                // Compares the downloaded text exactly with the running version, so any
                // difference, including trailing whitespace, is reported as an update.
                if (sVersion != ThisAddIn.VERSION.ToString())
                {
                    string msg="There is an update available (version " + sVersion + ")." +
                        "\n\nDo you want go to download the update?";
                
                    if (MessageBox.Show(msg,"Update Available",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
                    {
                        url="https://www.vendor.example/Files/LORLEVEX.msi";
                        // Hands the installer URL to the shell, which opens it with the default
                        // handler.
                        Process.Start(url);
                    }
                }//if SVersion
                else
                {
                    MessageBox.Show("You are running the latest version of BELROREN Tools for Outlook.","No update available",MessageBoxButtons.OK,MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to access DrareNor website. Please try again later.\n\nIf the problem persists, please contact your network administrator.", "Error checking for updates", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
