/*
 * A process-wide notification hub: getInstance returns one shared object, and each notice is a
 * public event paired with an eventXxx method. Publishers call the method, and subscribers attach
 * to the event on the same instance. A raise is skipped when nobody has subscribed; otherwise
 * handlers run synchronously on the caller's thread, in subscription order, and an exception in
 * one stops the rest and reaches the caller.
 */
using System.Windows.Forms;

namespace VelvaLin
{
    /// <summary>
    /// Declared without an access modifier, so it is internal and visible only inside this
    /// assembly.
    /// </summary>
    class FormUINotify
    {
	    public delegate void GetProjectNameUpdate();
	    public event GetProjectNameUpdate GetProjectNameHandler;

	    public delegate void GetProjectLoadDataUpdate();
	    public event GetProjectLoadDataUpdate GetProjectLoadDataHandler;

	    public delegate void GetBackgroundColorUpdate();
	    public event GetBackgroundColorUpdate GetBackgroundColorHandler;

	    public delegate void GetObserveDataListUpdate();
	    public event GetObserveDataListUpdate GetObserveDataListUpdateHandler;

		public delegate void GetEphemerisDataListUpdate();
		public event GetEphemerisDataListUpdate GetEphemerisDataListUpdateHandler;

	    public delegate void GetBaseLineListUpdate();
	    public event GetBaseLineListUpdate GetBaseLineListUpdateHandler;

	    /// <summary>
	    /// The three arguments are handed to subscribers unchanged through
	    /// eventGetBaseLineItemUpdate.
	    /// </summary>
	    public delegate void GetBaseLineItemUpdate(int keyId, eBaseLineState state, int pos);
	    public event GetBaseLineItemUpdate GetBaseLineItemUpdateHandler;

	    public delegate void GetPointDataListUpdate();
	    public event GetPointDataListUpdate GetPointDataListUpdateHandler;

	    public delegate void MessageRegisterOverTime();
	    public event MessageRegisterOverTime MessageRegisterOverTimeHandler;

	    /// <summary>
	    /// Carries a success flag and prompt text through eventMessageGetRegisterPrompt.
	    /// </summary>
	    public delegate void MessageGetRegisterPrompt(bool bSucceed,string strPrompt);
	    public event MessageGetRegisterPrompt MessageGetRegisterPromptHandler;

	    /// <summary>
	    /// Carries a success flag and progress value unchanged to subscribers.
	    /// </summary>
	    public delegate void MessageUpdateProgressPrompt(bool bSucceed, int nProgress);
	    public event MessageUpdateProgressPrompt MessageUpdateProgressPromptHandler;


	    /// <summary>
	    /// Created on the first getInstance call and then kept for the life of the process, since
	    /// nothing resets it.
	    /// </summary>
	    private static FormUINotify mUINotify;
        public static FormUINotify getInstance()
        {
		    if(mUINotify == null){
			    mUINotify = new FormUINotify();
		    }
		    return mUINotify;
        }
	
        public void eventGetProjectNameUpdate()
        {
		    // The null check means calling with no subscribers is a no-op instead of a
		    // NullReferenceException; the same pattern guards every raise method below.
		    if(GetProjectNameHandler != null){
			    GetProjectNameHandler();
		    }
        }

        public void eventProjectLoadDataUpdate()
        {
		    if(GetProjectLoadDataHandler != null){
			    GetProjectLoadDataHandler();
		    }
        }

        public void eventGetBackgroundColorUpdate()
        {
		    if(GetBackgroundColorHandler != null){
			    GetBackgroundColorHandler();
		    }
        }

        public void eventGetObserveDataListUpdate()
        {
		    if(GetObserveDataListUpdateHandler != null){
			    GetObserveDataListUpdateHandler();
		    }
        }

		public void eventGetEphemerisDataListUpdate()
		{
			if (GetEphemerisDataListUpdateHandler != null) {
				GetEphemerisDataListUpdateHandler();
			}
		}

        public void eventGetBaseLineListUpdate()
        {
		    if(GetBaseLineListUpdateHandler != null){
			    GetBaseLineListUpdateHandler();
		    }
        }

        /// <summary>
        /// Forwards keyId, state and pos as given; no range check is made on pos.
        /// </summary>
        public void eventGetBaseLineItemUpdate(int keyId, eBaseLineState state,int pos)
        {
		    if(GetBaseLineItemUpdateHandler != null){
			    GetBaseLineItemUpdateHandler(keyId, state, pos);
		    }
        }

	    public void eventGetPointDataListUpdate()
        {
		    if(GetPointDataListUpdateHandler != null){
			    GetPointDataListUpdateHandler();
		    }
        }

        public void eventMessageRegisterOverTime()
        {
		    if(MessageRegisterOverTimeHandler != null){
			    MessageRegisterOverTimeHandler();
		    }
        }

        /// <summary>
        /// Subscribers receive bSucceed and strPrompt exactly as passed, including a null prompt.
        /// </summary>
        public void eventMessageGetRegisterPrompt(bool bSucceed,string strPrompt)
        {
		    if(MessageGetRegisterPromptHandler != null){
			    MessageGetRegisterPromptHandler(bSucceed,strPrompt);
		    }
        }

        /// <summary>
        /// Passes nProgress through as given, with no clamping.
        /// </summary>
        public void eventMessageUpdateProgressPrompt(bool bSucceed, int nProgress)
        {
		    if(MessageUpdateProgressPromptHandler != null){
			    MessageUpdateProgressPromptHandler(bSucceed,nProgress);
		    }
        }
    }
}
