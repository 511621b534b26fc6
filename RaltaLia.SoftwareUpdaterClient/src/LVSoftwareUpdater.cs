/*
 * Checks whether a program has an update on a background thread, shows the result in
 * LVSoftwareUpdaterForm, and records the user's choice to turn notices on or off. CheckForUpdate
 * copies its arguments into static fields and starts CheckForUpdateThreadSafe. It waits three
 * seconds, then polls once a second and aborts the worker if no dialog is open. The worker loads
 * the stored list and skips the server unless notices are forced or the name is not in the list.
 * It asks the server through UpdateSoftware, shows a dialog, and saves the list according to the
 * dialog's result. LVVersion parses up to four dot-separated numbers and compares them component
 * by component.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using RaltaLia.SoftwareUpdaterUtility;

namespace RaltaLia.SoftwareUpdaterClient
{
    /// <summary>
    /// All state is static, so only one check should run at a time. A second CheckForUpdate call
    /// overwrites the fields the first worker reads.
    /// </summary>
    public class LVSoftwareUpdater
    {
        #region Private Constusts
        /// <summary>
        /// The number of milliseconds CheckForUpdate waits on Join before it starts polling.
        /// </summary>
        private const int CHECK_FOR_UPDATE_TIMEOUT = 3000;
        #endregion

        #region Private Variables
        /// <summary>
        /// The caller's thread and the worker share these fields without locking. CheckForUpdate
        /// writes them before Start, and CheckForUpdateThreadSafe reads them afterwards.
        /// </summary>
        private static Thread checkForUpdateThread = null;
        private static bool staticForceNotify = false;
        private static string staticSoftwareName = "";
        private static string staticSoftwareVersion = "";
        /// <summary>
        /// Set by the worker while a dialog is open, so that CheckForUpdate's polling loop does not
        /// abort the thread while the user is reading the dialog.
        /// </summary>
        private static bool updaterFormisVisible = false;
        #endregion

        #region Private Static Functions
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the thread that runs the message
        /// loop. Run alone, the program shows an empty form with its designer texts.
        /// </summary>
        [STAThread]
        static void Main()
        {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new LVSoftwareUpdaterForm());
        }

        /// <summary>
        /// Basic method to call to verify if there is an update available on the server
        /// </summary>
        /// <param name="forceNotify">Force the notification whether or not the user has unchecked the box for the specified software </param>
        /// <param name="softwareName">Name of the Software</param>
        /// <param name="softwareVersion">Current version of the Software</param>
        public static void CheckForUpdate(bool forceNotify, string softwareName, string softwareVersion)
        {
            staticForceNotify = forceNotify;
            staticSoftwareName = softwareName;
            staticSoftwareVersion = softwareVersion;

            checkForUpdateThread = new Thread(CheckForUpdateThreadSafe);
            checkForUpdateThread.Name = "Check For Update Thread";
            // The worker copies the caller's UI culture, so the Strings resources used by the
            // dialog resolve in the caller's language.
            checkForUpdateThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            checkForUpdateThread.Start();

            // Stop checking for update after 3 seconds and kills the Thread
            checkForUpdateThread.Join(CHECK_FOR_UPDATE_TIMEOUT);
            // For example, if the server answers after 2 s and a dialog opens, the flag is true at
            // every poll and the caller waits until the dialog closes. If the server takes 5 s,
            // the poll at about 4 s finds no dialog and aborts the worker, so nothing is shown.
            while (checkForUpdateThread.IsAlive)
            {
                Thread.Sleep(1000);
                if ((updaterFormisVisible == false))
                {
                    // Thread.Abort raises ThreadAbortException in the worker. The loop keeps
                    // polling until IsAlive becomes false.
                    checkForUpdateThread.Abort();
                }
            }
        }

        /// <summary>
        /// Sends one GET request and returns the server's JSON answer as a ServerResponseData. The
        /// relative URI "?softwareName=A&amp;softwareVersion=1.2" keeps the path of BaseAddress and
        /// replaces only its query. The two values are escaped into the query string, so an
        /// ampersand, plus sign or hash in them reaches the server as given.
        /// </summary>
        public static async Task<ServerResponseData> UpdateSoftware(string softwareName, string softwareVersion)
        {
            // For any non-success status this new object is returned unchanged. It is never null,
            // so the caller can read answer without checking.
            ServerResponseData result = new ServerResponseData();
            string parameters = "?" + "softwareName=" + Uri.EscapeDataString(softwareName) + "&softwareVersion=" + Uri.EscapeDataString(softwareVersion);

            // A new client is made for each call, and it asks for JSON through the Accept header.
            using HttpClient client = new HttpClient
            {
                BaseAddress = new Uri(Properties.Settings.Default.UpdateServerAddress),
                DefaultRequestHeaders =
                {
                    Accept =
                    {
                        new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json")
                    }
                }
            };
            using HttpResponseMessage httpResponseMessage = await client.GetAsync(parameters);

            if(httpResponseMessage.IsSuccessStatusCode)
            {
                var responseMessageStream = await httpResponseMessage.Content.ReadAsStreamAsync();
                // .Result blocks until deserialization ends. By default System.Text.Json matches
                // names case-sensitively, so the JSON keys must match the ServerResponseData
                // member names exactly.
                result = System.Text.Json.JsonSerializer.DeserializeAsync<ServerResponseData>(responseMessageStream).Result;
            }

            return result;
        }
        #endregion

        #region Private Function
        /// <summary>
        /// Method Checking
        /// </summary>
        private static void CheckForUpdateThreadSafe()
        {
            try
            {
                // Every load failure comes back as null, including a missing file on first run,
                // and then becomes an empty list.
                LVSoftwareUpdaterData documentXml = LVSoftwareUpdaterData.LoadXml(LVSoftwareUpdaterData.GetXmlSettingsFilePath(), typeof(LVSoftwareUpdaterData));
                if (documentXml == null)
                {
                    // An empty list means the name is not stored, so the server is queried even
                    // without forceNotify.
                    documentXml = new LVSoftwareUpdaterData();
                }

                // Send Request To The Server If the data does not know that this software does not want to be notified
                // or does correspond with the  forceNotify variable set to true
                if ((staticForceNotify == true) || (documentXml.Data.Contains(staticSoftwareName) != true))
                {
                    // Call the client to get feedback about the server
                    ServerResponseData serverResponse = UpdateSoftware(staticSoftwareName, staticSoftwareVersion).Result;

                    // Reached only when notices are forced or the name is not stored. The .Result
                    // above blocked this worker until the server replied. A network failure
                    // surfaces as an AggregateException, which is caught below.
                    Application.EnableVisualStyles();
                    // This form is never shown. If neither branch below shows a dialog, its
                    // DialogResult stays None, and the else branch removes the name.
                    LVSoftwareUpdaterForm updaterForm = new LVSoftwareUpdaterForm();
                    // Display a message to the user only if there is an update
                    if (serverResponse.answer == AnswerId.UpdateAvailable)
                    {
                        // In the non-forced path the name was not in the list, so the checkbox
                        // starts unchecked here. It starts checked only under forceNotify.
                        updaterForm = new LVSoftwareUpdaterForm(serverResponse.downloadLink, documentXml.Data.Contains(staticSoftwareName));
                        // Set before ShowDialog blocks this thread, so the caller's polling loop
                        // sees it in time.
                        updaterFormisVisible = true;
                        updaterForm.ShowDialog();
                    }

                    // Display a message at all time if forceNotify is true
                    if ((staticForceNotify == true) && (serverResponse.answer != AnswerId.UpdateAvailable))
                    {
                        // The link is empty, and SetFormTitleAndLabel hides it for the error and
                        // no-update answers.
                        updaterForm = new LVSoftwareUpdaterForm("", documentXml.Data.Contains(staticSoftwareName));
                        // Must run after the constructor, because it replaces the texts that
                        // InitializeComponent loaded.
                        updaterForm.SetFormTitleAndLabel(serverResponse.answer);
                        updaterFormisVisible = true;
                        updaterForm.ShowDialog();
                    }
                    

                    // If user checked the box to prevent further notification the dialog result should be Ignore and the software will be added to 
                    // the document XML
                    // Otherwise the result is DialogResult.Ok and the software name will be removed from the document XML if it was previously added
                    if (updaterForm.DialogResult == DialogResult.Ignore)
                    {
                        // Add ignores a name already in the list, so repeated Ignore results do
                        // not grow the file.
                        documentXml.Add(staticSoftwareName);
                    }
                    else
                    {
                        // Remove the software because the user may have checked the box in a previous session and then go it again
                        documentXml.Data.Remove(staticSoftwareName);
                    }

                    // Save the user choice to notify again in the future
                    LVSoftwareUpdaterData.SaveXml(LVSoftwareUpdaterData.GetXmlSettingsFilePath(), documentXml);
                    // Cleared only after the save. A failure in the save goes to the catch, which
                    // clears the flag as well.
                    updaterFormisVisible = false;
                }
                
            }
            catch (Exception Ex)
            {
                // Only the message is logged, so the stack trace and any inner exception from
                // SaveXml are lost.
                System.Diagnostics.Trace.WriteLine("Check For Update Request Error : " + Ex.Message);
                // Clearing the flag lets CheckForUpdate's loop stop waiting.
                updaterFormisVisible = false;
            }
        }
        #endregion
    }

    /// <summary>
    /// Structure to model the version number and compare multiple object of this kind
    /// </summary>
    public class LVVersion
    {
        #region Private Variables
        private int[] versionList;
        #endregion

        #region Public Constructor
        /// <summary>
        /// Public constructor for the LVVersion class
        /// </summary>
        /// <param name="version">Version to model which should be composed of multiple numbers separated by a dot</param>
        public LVVersion(string version)
        {
            this.versionList = new int[4];
            // Example: "1.2.3" gives 1 with "2.3" left, then 2 with "3" left. The third pass finds
            // no dot, parses 3 and stops, giving [1,2,3,0]. "1.2.3.4.5" fills four slots and
            // ignores "5".
            for (int i = 0; i < 4; i++)
            {
                if (version.Contains("."))
                {
                    // A part before a dot that is not a number throws FormatException here,
                    // outside any try, so the constructor fails.
                    this.versionList[i] = Convert.ToInt32(version.Substring(0, version.IndexOf(".")));
                    version = version.Remove(0, version.IndexOf(".") + 1);
                }
                else
                {
                    try
                    {
                        this.versionList[i] = Convert.ToInt32(version);
                    }
                    catch
                    {
                        // Only the last part falls back to 0 when it is not a number, so
                        // "1.2.beta" gives [1,2,0,0].
                        this.versionList[i] = 0;
                    }
                    break;
                }
            }
        }
        #endregion
        
        #region Public Static Operators
        /// <summary>
        /// Add the operator < to the Version class 
        /// </summary>
        /// <param name="a">Should contains the left term of the statement</param>
        /// <param name="b">Should contains the right term of the statement</param>
        /// <returns>Return true if the first differing digit from left to right is less</returns>
        public static bool operator <(LVVersion a, LVVersion b)
        {
            // The first differing component decides, and components compare as numbers. For
            // example, [1,10,0,0] < [1,9,0,0] is false, because 10 > 9 at index 1.
            for (int i = 0; i < 4; i++)
            {
                if (a.versionList[i] > b.versionList[i])
                    return false;
                if (a.versionList[i] < b.versionList[i])
                    return true;
            }
            // All four components are equal, so the result is false.
            return false;
        }

        /// <summary>
        /// Add the operator > to the Version class 
        /// </summary>
        /// <param name="a">Should contains the left term of the statement</param>
        /// <param name="b">Should contains the right term of the statement</param>
        /// <returns>Return true if the first differing digit from left to right is greater</returns>
        public static bool operator >(LVVersion a, LVVersion b)
        {
            // This mirrors operator <. The first component where the two differ decides the
            // result.
            for (int i = 0; i < 4; i++)
            {
                if (a.versionList[i] < b.versionList[i])
                    return false;
                if (a.versionList[i] > b.versionList[i])
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Add the operator == to the Version class 
        /// </summary>
        /// <param name="a">Should contains the left term of the statement</param>
        /// <param name="b">Should contains the right term of the statement</param>
        /// <returns>Retrun true if all digits from left to right are respectively equal</returns>
        public static bool operator ==(LVVersion a, LVVersion b)
        {
            // None of these operators check for null, so a null operand throws
            // NullReferenceException, including in a comparison written as v == null.
            for (int i = 0; i < 4; i++)
            {
                if (a.versionList[i] != b.versionList[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Add the operator != to the Version class 
        /// </summary>
        /// <param name="a">Should contains the left term of the statement</param>
        /// <param name="b">Should contains the right term of the statement</param>
        /// <returns>Retrun true if one digit from left to right is different</returns>
        public static bool operator !=(LVVersion a, LVVersion b)
        {
            // True as soon as any of the four components differs, so this is always the opposite
            // of ==.
            for (int i = 0; i < 4; i++)
            {
                if (a.versionList[i] != b.versionList[i])
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Add the operator <= to the Version class 
        /// </summary>
        /// <param name="a">Should contains the left term of the statement</param>
        /// <param name="b">Should contains the right term of the statement</param>
        /// <returns>Retrun true if the parameters respect the condition of < and could also be equal</returns>
        public static bool operator <=(LVVersion a, LVVersion b)
        {
            for (int i = 0; i < 4; i++)
            {
                if (a.versionList[i] > b.versionList[i])
                    return false;
                if (a.versionList[i] < b.versionList[i])
                    return true;
            }
            // Reaching the end means all four components are equal, which satisfies <=.
            return true;
        }

        /// <summary>
        /// Add the operator >= to the Version class 
        /// </summary>
        /// <param name="a">Should contains the left term of the statement</param>
        /// <param name="b">Should contains the right term of the statement</param>
        /// <returns>Retrun true if the parameters respect the condition of > and could also be equal</returns>
        public static bool operator >=(LVVersion a, LVVersion b)
        {
            // The same scan as operator >. The only difference is that equal versions return true
            // at the end.
            for (int i = 0; i < 4; i++)
            {
                if (a.versionList[i] < b.versionList[i])
                    return false;
                if (a.versionList[i] > b.versionList[i])
                    return true;
            }
            // Equal versions satisfy >=, so [2,1,0,0] >= [2,1,0,0] is true.
            return true;
        }
        #endregion
    }
}
