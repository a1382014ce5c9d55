/*
 * Shows the current session's flash card and checks the answer typed for it. The card object lives
 * in session state, placed there by Session_Start, so a Shuffle in one request is still in effect
 * on the next. Page_Load fetches the card and writes its numbers into the labels on every request.
 * On a postback where the answer box changed, ASP.NET raises TextChanged after Load, so the
 * handler finds FlashCard already set. A correct answer draws new numbers and clears the box, and
 * a wrong one leaves the card as it was.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using vbFlashCards;

namespace vbFlashCards
{
    public class WebForm1 : System.Web.UI.Page
    {
        /// <summary>
        /// Each attribute ties the private field to the property of the given name that wraps it.
        /// </summary>
        [AccessedThroughProperty("lblFirst")]
        private System.Web.UI.WebControls.Label _lblFirst;
        [AccessedThroughProperty("lblSecond")]
        private System.Web.UI.WebControls.Label _lblSecond;
        [AccessedThroughProperty("lblFeedback")]
        private System.Web.UI.WebControls.Label _lblFeedback;
        [AccessedThroughProperty("txtAnswer")]
        private System.Web.UI.WebControls.TextBox _txtAnswer;
        protected virtual System.Web.UI.WebControls.Label lblFeedback {
            get { return _lblFeedback; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((_lblFeedback != null))
                {
                }
                _lblFeedback = value;
                if ((_lblFeedback != null))
                {
                }
            }
        }
        /// <summary>
        /// Handlers are attached here because InitializeComponent adds none.
        /// </summary>
        public WebForm1()
        {
            this.Init += new System.EventHandler(this.Page_Init);
            this.Load += new System.EventHandler(this.Page_Load);
        }
        protected virtual System.Web.UI.WebControls.Label lblFirst {
            get { return _lblFirst; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((_lblFirst != null))
                {
                }
                _lblFirst = value;
                if ((_lblFirst != null))
                {
                }
            }
        }
        protected virtual System.Web.UI.WebControls.Label lblSecond {
            get { return _lblSecond; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((_lblSecond != null))
                {
                }
                _lblSecond = value;
                if ((_lblSecond != null))
                {
                }
            }
        }
        /// <summary>
        /// The setter moves the TextChanged subscription from the old box to the new one, so only
        /// the assigned TextBox raises txtAnswer_TextChanged.
        /// </summary>
        protected virtual System.Web.UI.WebControls.TextBox txtAnswer {
            get { return _txtAnswer; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                if ((_txtAnswer != null))
                {
                    _txtAnswer.TextChanged -= new System.EventHandler(this.txtAnswer_TextChanged);
                }
                _txtAnswer = value;
                if ((_txtAnswer != null))
                {
                    _txtAnswer.TextChanged += new System.EventHandler(this.txtAnswer_TextChanged);
                }
            }
        }
        /// <summary>
        /// This is the same object held in Session, not a copy. A new page instance is created for
        /// each request, so Page_Load must set this field again every time.
        /// </summary>
        private FlashCardClass FlashCard;		
				
		[System.Diagnostics.DebuggerStepThroughAttribute()]
		private void InitializeComponent() {
        }
        private void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
        }
        private void Page_Load(object sender, System.EventArgs e)
        {
            // If the session holds no card, this gives null and RefreshDisplay then throws
            // NullReferenceException.
            FlashCard = (FlashCardClass)Session["FlashCard"];
            RefreshDisplay();
        }
        /// <summary>
        /// The typed text is compared as a double against the integer answer, so an entry of "12.0"
        /// matches an answer of 12.
        /// </summary>
        private void txtAnswer_TextChanged(object sender, System.EventArgs e)
        {
            // A non-numeric or empty entry counts as a wrong answer.
            if (Microsoft.VisualBasic.Information.IsNumeric(txtAnswer.Text) && (Microsoft.VisualBasic.CompilerServices.DoubleType.FromString(txtAnswer.Text) == FlashCard.Answer()))
            {
                lblFeedback.Text = "Correct!";
                // Shuffle includes both bounds, so 1 to 12 yields numbers 1 through 12.
                FlashCard.Shuffle(1, 12);
                // Page_Load already showed the old numbers earlier in this request, so the labels
                // must be redrawn after Shuffle.
                RefreshDisplay();
                txtAnswer.Text = "";
            }
            else
            {
                // The card is not reshuffled, so the same question stays on screen for another
                // try.
                lblFeedback.Text = "Oops! Try Again.";
            }
        }
        void RefreshDisplay()
        {           
            lblFirst.Text = FlashCard.FirstNumber.ToString();            
            // The operator and second number share one label. Concatenating the string with the
            // boxed operand gives, for example, "+" and 7 as "+7".
            lblSecond.Text = FlashCard.Operation + FlashCard.SecondNumber;
        }
    }
}
