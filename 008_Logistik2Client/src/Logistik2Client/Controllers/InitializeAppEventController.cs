using Logistik2Client.Models;

namespace Logistik2Client.Controllers
{
    /// <summary>
    /// What the program is doing while it starts and connects. Each event becomes the model's
    /// Happening and a message to the splash screen (LogController).
    /// </summary>
    public class InitializeAppEventController
    {
        private static InitializeAppEventController instance;
        private readonly LogModel model = new LogModel();

        public static InitializeAppEventController Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new InitializeAppEventController();
                }
                return instance;
            }
        }

        public LogModel Model
        {
            get { return model; }
        }

        public void AddEvent(string happening)
        {
            model.Happening = happening;
            LogController.Instance.NewMessage(happening);
        }
    }
}
