/*
 * Passes log and progress notifications from the application to any subscribed UI handlers and to
 * a shared log4net logger. Each notification method raises its matching event only when a handler
 * is attached, then calls Application.DoEvents so a Windows Forms UI on the same thread can
 * repaint before work continues. Some methods also write to the logger: messages, file errors and
 * category openings at Info, item errors at Error, debug events at Debug. Callers reach a shared
 * instance through Instance, which also makes sure its LogModel exists.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using NorriNia.Models;


namespace NorriNia.Controllers
{
    public class LogController
    {

        #region eventhandlers

        public delegate void OnItemCloseHandler();
        public delegate void OnItemErrorHandler(string error);
        public delegate void OnNewItemHandler(string message);

        public delegate void OnFileCloseHandler();
        public delegate void OnFileErrorHandler(string error);
        public delegate void OnNewFileHandler(string filename);

        public delegate void OnNewCategoryHandler(string categoryname);

        public delegate void OnNewMessageHandler(string message);

        public delegate void OnProgressStatusHandler(string name);

        public delegate void OnProgressEventBeginHandler(int count);
        public delegate void OnProgressEventStepHandler(int count);
        public delegate void OnProgressEventCloseHandler();

        #endregion

        #region Public Events

        public event OnNewCategoryHandler OnNewCategoryStart;
        public event OnNewCategoryHandler OnNewCategoryStop;
        public event OnNewFileHandler OnNewFile;
        public event OnProgressStatusHandler OnProgressStatus;
        public event OnNewItemHandler OnNewItem;
        public event OnNewMessageHandler OnNewMessage;
        public event OnItemCloseHandler OnItemClose;
        public event OnProgressEventBeginHandler OnProgressEventBegin;
        public event OnProgressEventCloseHandler OnProgressEventClose;
        public event OnProgressEventStepHandler OnProgressEventStep;
        public event OnItemErrorHandler OnItemError;
        public event OnFileCloseHandler OnFileClose;
        public event OnFileErrorHandler OnFileError;

        public void StartLog()
        {
            // Opens a category titled with the start message; EndLog closes a category with the
            // same text and then writes the stop message, so the two are meant to be called as a
            // pair.
            CategoryOpen(MessageStart);
        }

        public void EndLog()
        {
            CategoryClose(MessageStart);
            NewMessage(MessageStop);
        }

        public void ProgressStatusEvent(string eventname)
        {
            // Raising an event that has no subscribers would throw a NullReferenceException, so
            // every raise in this class is guarded this way.
            if (this.OnProgressStatus != null)
            {
                this.OnProgressStatus(eventname);
                // DoEvents pumps pending window messages so the handler's UI changes appear during
                // long work on the UI thread; queued user input can also run at this point.
                Application.DoEvents();
            }
        }

        public void OpenAdmin()
        {
            CategoryClose(MessageAdminOpen);
        }

        public void CloseAdmin()
        {
            CategoryClose(MessageAdminClose);
        }

        public static void Init()
        {
            // Reads the log4net section of the application's configuration file and must run
            // before logging produces output.
            log4net.Config.XmlConfigurator.Configure();
        }

        #endregion

        #region Public Properties

        public LogModel Model
        {

            get
            {
                // The model is created on first access and then reused.
                if (this.model == null)
                    CreateModel();
                return model;
            }
        }


        #endregion

        #region Singleton pattern

        private static string MessageStart = "Start";
        private static string MessageStop = "Avslutad";
        private static string MessageAdminOpen = "Ansluter till Visma Administration";
        private static string MessageAdminClose = "Stänger anslutning till Visma Administration";

        /// <summary>
        /// The logger is named after the FrmMain type, so every entry from this class appears under
        /// that one logger name.
        /// </summary>
        public static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(FrmMain));

        public LogController() { }

        private static LogController ctrl = null;

        public static LogController Instance
        {
            get
            {
                // The first access creates the shared controller; later accesses return the same
                // object and only create its model if it is still missing.
                if (ctrl == null)
                    ctrl = new LogController();

                if (ctrl.model == null)
                    ctrl.CreateModel();

                return ctrl;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Forwards to NewMessage, so the text both raises OnNewMessage and is logged at Info.
        /// </summary>
        public virtual void AddEvent(string eventname)
        {
           
            NewMessage(eventname);
        }

        public virtual void AddEvent(string eventname, EventCode eventcode)
        {
           
            NewMessage(eventname);
        }

        public virtual void AddEventDebug(string method, string eventname)
        {

            // For example, method "Load" and event "done" give "[Load]:: done".
            string message = String.Format("[{0:s}]:: {1:s}", method, eventname);
            // Debug text goes only to the logger; no event is raised.
            log.Debug(message);
        }

        public void NewFile(String filename)
        {
            if (this.OnNewFile != null)
            {
                this.OnNewFile(filename);
                Application.DoEvents();
            }
        }

        #endregion

        #region Public OnMessage methods

        public void NewItem(String message)
            {
                if (this.OnNewItem != null)
                {
                    this.OnNewItem(message);
                    Application.DoEvents();
                }

            }

        public void NewMessage(String message)
        {
            if (this.OnNewMessage != null)
            {
                this.OnNewMessage(message);
                Application.DoEvents();
            }
            // Logged whether or not a handler is attached, so messages reach the log even without
            // a UI.
            log.Info(message);
        }

        public void FileClose()
        {
            if (this.OnFileClose != null)
            {
                this.OnFileClose();
                Application.DoEvents();
            }
        }

        public void ItemClose()
        {
            if (this.OnItemClose != null)
            {
                this.OnItemClose();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// The count is passed to the handler unchanged; its meaning is up to the subscriber.
        /// </summary>
        public void ProgressEventBegin(int count)
        {
            if (this.OnProgressEventBegin != null)
            {
                this.OnProgressEventBegin(count);
                Application.DoEvents();
            }
        }


        public void ProgressEventStep(int count)
        {
            if (this.OnProgressEventStep != null)
            {
                this.OnProgressEventStep(count);
                Application.DoEvents();
            }
        }


        public void ProgressEventStop()
        {
            if (this.OnProgressEventClose != null)
            {
                this.OnProgressEventClose();
                Application.DoEvents();
            }
        }

        public void ItemError(String message)
        {
            if (this.OnItemError != null)
            {
                this.OnItemError(message);
                Application.DoEvents();
            }
            // Item errors are logged at Error level even when no handler is attached.
            log.Error(message);
        }


        public void FileError(string message)
        {
            if (this.OnFileError != null)
            {
                this.OnFileError(message);
                Application.DoEvents();
            }
            log.Info(message);
        }


        public void CategoryOpen(string message)
        {
            if (this.OnNewCategoryStart != null)
            {
                this.OnNewCategoryStart(message);
                Application.DoEvents();
            }
            // Category openings are logged at Info, while CategoryClose below only raises its
            // event.
            log.Info(message);
        }

        public void CategoryClose(string message)
        {
            if (this.OnNewCategoryStop != null)
            {
                this.OnNewCategoryStop(message);
                Application.DoEvents();
            }
        }


        #endregion

        #region Private Methods

        private void CreateModel()
        {
            // Replaces the field with a fresh LogModel, so it is only called while the field is
            // still null.
            model = new LogModel();
        }

        #endregion

        #region Private Members

        private LogModel model;

        #endregion

        /// <summary>
        /// Values are numbered explicitly from 1, so no member has the default value 0.
        /// </summary>
        public enum EventCode
        {
            Visma = 1,
            Error = 2,
            Debug = 3
        }
    }
}
