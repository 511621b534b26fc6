using System;
using System.Threading;
using RaltaLia.Instruments;
using Opc.Ua;
using OpcUtil.GarmeTec.Resources.Translation;
using System.Diagnostics;
using Advosol.EasyUA;
using System.Windows.Forms;

namespace OpcUtil.GarmeTec
{
    public class OpcServerConnection
    {
        protected Subscription subscr;
        protected Session session;
        protected OpcApp opcApp;
        protected Thread opcThread;

        protected bool opcServerConnected;

        protected AutoResetEvent
            opcServerConnectionMutex = new AutoResetEvent(false),
            opcServerDeconnectionMutex = new AutoResetEvent(false);

        protected object thisLock = new object();

        protected const string appName = "SCADA GARMETEC";
        protected const string serverAddress = @"opc.tcp://{0}:62842/Advosol/uaPLUS";

        protected string computerName = "";
        protected UaClient uaApp;

        private System.Timers.Timer timeOutTimer;


        public OpcServerConnection()
        {
            timeOutTimer = new System.Timers.Timer(3000);
            timeOutTimer.Elapsed += new
                System.Timers.ElapsedEventHandler(OnTimeOutTimerTick);
            timeOutTimer.AutoReset = true;
            timeOutTimer.Enabled = false;

            computerName = System.Environment.MachineName;
        }

        public void StartOpcThread()
        {
            opcThread = new Thread(OpcLoop);
            opcThread.Start();
            // Attend que la connexion avec le serveur OPC soit établie
            opcServerConnectionMutex.WaitOne();

            if (!opcServerConnected)
            {

                MessageBox.Show(
                    Strings.CorrectionErrorText,
                    Strings.ConnectionErrorCaption + " " + computerName);
            }
        }
        public void StopOpcThread()
        {
            if (opcServerConnected)
            {
                // OPC Client Thread terminé
                opcServerConnected = false;
                // On attend la fermeture de la connection avec le serveur OPC
                opcServerDeconnectionMutex.WaitOne();
                timeOutTimer.Stop();
            }
        }
        public bool IsOpcServerConnected()
        {
            return opcServerConnected;
        }
        public OpcApp OpcApp
        {
            get
            {
                return opcApp;
            }
        }

        public string ComputerName
        {
            get { return computerName; }
        }


        protected virtual bool Connect()
        {
            try
            {
                // Ferme la connection avec le serveur OPC (si elle existe)
                Disconnect();
                // Création de la session avec le serveur OPC
                UaClient.UaAppConfigFileAutoCreate = appName;
                uaApp = new UaClient();
                uaApp.LoadConfiguration();
                string serverName = GetServerName();
                session = uaApp.CreateSession(
                    serverName /*endpointUrl*/, false /*updateBeforeConnect*/, serverName /*checkDomain*/);
                // Connection au serveur OPC
                session.Connect((IUserIdentity)null /*identity*/);
                // Protège la subscription dans les cas où les coupures de 
                // communication réseaux sont fréquents
                session.SubscriptionRequestKeepaliveCount = 5;     
                // Création de la subscription avec le serveur OPC
                subscr = session.AddSubscription(Strings.SubscriptionName, 500);
                opcApp = new OpcApp(session);
                subscr.ApplyChanges();
            }
            catch (Exception e)
            {
                Disconnect();
                Trace.WriteLine("Connection error: " + e.Message);
                return false;
            }
            return true;
        }
        private void Disconnect()
        {
            if (opcApp != null)
                opcApp.Disconnect();
            if (subscr != null)
                subscr.Dispose();
            if (session != null)
                session.Close();
        }
        private string GetServerName()
        {
            return String.Format(serverAddress, computerName);
        }
        private void OpcLoop()
        {
            // On tente la connexion avec le serveur OPC
            opcServerConnected = Connect();
            // Indique que la thread est prête
            opcServerConnectionMutex.Set();
            // Ferme le mutex de fermeture de la connection
            opcServerDeconnectionMutex.Reset();
            // Démarre la boucle de la thread
            while (opcServerConnected)
            {
                Thread.Sleep(2000);
            }
            // Démarrage de la temporisation de fermeture
            timeOutTimer.Start();
            // Ferme la connection avec le serveur
            Disconnect();
            // Indique la fin de la connection
            opcServerDeconnectionMutex.Set();
        }

        private void OnTimeOutTimerTick(object sender,
                                    System.Timers.ElapsedEventArgs e)
        {
            opcServerDeconnectionMutex.Set();
            timeOutTimer.Stop();
        }
    }
}
