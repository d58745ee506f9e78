/*
 * Lazily creates one shared preview manager that owns a player manager, a bank manager and an
 * effect manager, and holds a control exposed through InvokeControl. Initialize stores that
 * control (or a dummy one) and then initializes the player and bank managers. Uninitialize tears
 * those two down before dropping the control, and Reset resets both. The effect manager is only
 * constructed here.
 */
using System.Windows.Forms;

namespace BraraTia.SoundMaker.Preview
{
    public class PreviewManagerCafe
    {
        private static object _instanceLock = new object();

        private static PreviewManagerCafe _instance;

        private Control invokeControl;

        private PreviewManagerCafe()
        {
            PreviewPlayerManager = new PreviewPlayerManagerCafe();
            PreviewBankManager = new PreviewBankManagerCafe();
            EffectManager = new EffectManagerCafe();
        }

        public static PreviewManagerCafe Instance
        {
            get
            {
                // The lock makes concurrent first reads of Instance create just one manager.
                lock (_instanceLock)
                {
                    if (_instance == null)
                    {
                        _instance = new PreviewManagerCafe();
                    }

                    return _instance;
                }
            }
        }

        public Control InvokeControl
        {
            get
            {
                // Callers get null both before Initialize and whenever the stored control has no
                // window handle, so they must handle a null result.
                if (invokeControl != null && !invokeControl.IsHandleCreated)
                {
                    return null;
                }

                return invokeControl;
            }
        }

        public PreviewPlayerManagerCafe PreviewPlayerManager
        {
            get;
            private set;
        }

        public PreviewBankManagerCafe PreviewBankManager
        {
            get;
            private set;
        }

        public EffectManagerCafe EffectManager
        {
            get;
            private set;
        }

        public void Initialize()
        {
            Initialize(null);
        }

        public void Initialize(Control invokeControl)
        {
            // コントロールが入力されていない場合は、ダミーコントロールを作成して使用する
            if (invokeControl == null)
            {
                // The dummy lets InvokeControl return a usable control even when the caller has
                // none to offer.
                this.invokeControl = new Control();
                // CreateControl is called so the dummy has a handle; without one the getter's
                // IsHandleCreated check would hide it and return null.
                this.invokeControl.CreateControl();
            }
            else
            {
                this.invokeControl = invokeControl;
            }

            PreviewPlayerManager.Initialize();
            PreviewBankManager.Initialize();
        }

        public void Uninitialize()
        {
            PreviewPlayerManager.Uninitialize();
            PreviewBankManager.Uninitialize();
            // Cleared after the managers are uninitialized, so InvokeControl returns null from
            // here on.
            invokeControl = null;
        }

        public void Reset()
        {
            PreviewPlayerManager.ResetAll();
            PreviewBankManager.ResetAll();
        }
    }
}
