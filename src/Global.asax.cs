using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web;
using System.Web.SessionState;
using vbFlashCards;
namespace vbFlashCards
{
	public class Global : System.Web.HttpApplication
	{			
		private System.ComponentModel.Container components = null;
		
		public Global()
		{
			InitializeComponent();
		}	
		
		[System.Diagnostics.DebuggerStepThroughAttribute()]
		#region Web Form Designer generated code
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
		}
		#endregion		

		public void Session_Start(Object Sender, EventArgs E)
		{
            // Each session gets its own card, so visitors never share numbers. It is shuffled once,
            // so the first card is drawn from the same range as every later one.
            FlashCardClass FlashCard = new FlashCardClass();            
            FlashCard.Shuffle();
            // WebForm1.Page_Load reads this key and casts it, so the key name must match there.
            Session["FlashCard"] = FlashCard;
		}

		public void Application_BeginRequest(Object sender, EventArgs e)
		{
		}

		public void Application_AuthenticateRequest(Object sender, EventArgs e)
		{  
		}

		public void Application_Error(Object sender, EventArgs e)
		{
		}
	}
}
