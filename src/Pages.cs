/*
 * Gives tests typed handles to the login page and a page in the site's private area, using the
 * WebAii page model. Pages keeps the test manager, and each property builds a new page object
 * bound to the Find of whichever browser is active when the property is read. Each page finds its
 * elements through base.Get. A nested ExpressionDefinitions class repeats the same search clauses
 * as HtmlFindExpression fields, for callers that need the raw expression. Nothing is cached, so
 * every read creates a new object and runs a new search.
 */
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Silverlight;
using ArtOfTest.WebAii.Silverlight.UI;
using ArtOfTest.WebAii.Controls;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.TestTemplates;
using ArtOfTest.WebAii.ObjectModel;

namespace RebalanceSmokeTest_Prod
{
    public class Pages
    {
        /// <summary>
        /// The active browser is read from this manager on each property access, not at
        /// construction, so a browser that becomes active later is still used.
        /// </summary>
        private ArtOfTest.WebAii.Core.Manager _manager;

        public Pages(ArtOfTest.WebAii.Core.Manager manager)
        {
            _manager = manager;
        }


        public RenvovelIncSignInPage RenvovelIncSignIn
        {
            get
            {
                // A new page object is created on every read, so holding one keeps the Find of the
                // browser that was active when it was created.
                return new RenvovelIncSignInPage("https://www.renvovelinc.com/memberLogin.aspx",_manager.ActiveBrowser.Find);
            }
        }

        public RenvovelIncComPage RenvovelIncCom
        {
            get
            {
                return new RenvovelIncComPage("https://www.renvovelinc.com/Secure/Private/DashBoard.aspx",_manager.ActiveBrowser.Find);
            }
        }

        public class RenvovelIncSignInPage:HtmlPage 
        {

            public RenvovelIncSignInPage(string url, ArtOfTest.WebAii.Core.Find find)
                    :  base(url,find)
            {
            }
    

            /// <summary>
            /// A new instance is returned on each read, so changing its public fields does not
            /// affect later reads or the element getters, which build their own clauses.
            /// </summary>
            public RenvovelIncSignInPage.ExpressionDefinitions Expressions
            {
                get
                {
                    return new RenvovelIncSignInPage.ExpressionDefinitions();
                }
            }


            public ArtOfTest.WebAii.Controls.HtmlControls.HtmlInputText UserLoginUserNameText
            {
                get
                {
                    // Both clauses must match, so an element with this id but a tag other than
                    // input is not returned.
                    return base.Get<ArtOfTest.WebAii.Controls.HtmlControls.HtmlInputText>("id=UserLogin_UserName","tagname=input");
                }

            }

            public ArtOfTest.WebAii.Controls.HtmlControls.HtmlInputPassword UserLoginPasswordPassword
            {
                get
                {
                    return base.Get<ArtOfTest.WebAii.Controls.HtmlControls.HtmlInputPassword>("id=UserLogin_Password","tagname=input");
                }

            }

            public ArtOfTest.WebAii.Controls.HtmlControls.HtmlInputSubmit UserLoginBtnLoginSubmit
            {
                get
                {
                    return base.Get<ArtOfTest.WebAii.Controls.HtmlControls.HtmlInputSubmit>("id=UserLogin_btnLogin","tagname=input");
                }

            }


            /// <summary>
            /// These fields must stay identical to the clauses in the getters above, or the two
            /// lookups will find different elements.
            /// </summary>
            public class ExpressionDefinitions 
            {
                    public  ArtOfTest.WebAii.Core.HtmlFindExpression UserLoginUserNameText = new ArtOfTest.WebAii.Core.HtmlFindExpression("id=UserLogin_UserName","tagname=input");
    
        
                    public  ArtOfTest.WebAii.Core.HtmlFindExpression UserLoginPasswordPassword = new ArtOfTest.WebAii.Core.HtmlFindExpression("id=UserLogin_Password","tagname=input");
    
        
                    public  ArtOfTest.WebAii.Core.HtmlFindExpression UserLoginBtnLoginSubmit = new ArtOfTest.WebAii.Core.HtmlFindExpression("id=UserLogin_btnLogin","tagname=input");
    
    
                }

            }

        public class RenvovelIncComPage:HtmlPage 
        {

            public RenvovelIncComPage(string url, ArtOfTest.WebAii.Core.Find find)
                    :  base(url,find)
            {
            }
    

            public RenvovelIncComPage.ExpressionDefinitions Expressions
            {
                get
                {
                    return new RenvovelIncComPage.ExpressionDefinitions();
                }
            }


            public ArtOfTest.WebAii.Controls.HtmlControls.HtmlDiv Div
            {
                get
                {
                    // The "|" entry splits the search into steps, so the tagIndex clause is
                    // applied within the element with the Panel1 id rather than across the whole
                    // page.
                    return base.Get<ArtOfTest.WebAii.Controls.HtmlControls.HtmlDiv>("id=ctl00_ContentPlaceHolder_Panel1", "|", "tagIndex=div:1");
                }

            }

            public ArtOfTest.WebAii.Controls.HtmlControls.HtmlInputSubmit ContentPlaceHolderLbtnModalPopupCancelSubmit
            {
                get
                {
                    return base.Get<ArtOfTest.WebAii.Controls.HtmlControls.HtmlInputSubmit>("id=ctl00_ContentPlaceHolder_lbtnModalPopupCancel","tagname=input");
                }

            }


            public class ExpressionDefinitions 
            {
                    /// <summary>
                    /// This expression uses the same chained clauses as the Div getter, so a change
                    /// to one must be made to the other.
                    /// </summary>
                    public  ArtOfTest.WebAii.Core.HtmlFindExpression Div = new ArtOfTest.WebAii.Core.HtmlFindExpression("id=ctl00_ContentPlaceHolder_Panel1", "|", "tagIndex=div:1");

                    public ArtOfTest.WebAii.Core.HtmlFindExpression ContentPlaceHolderLbtnModalPopupCancelSubmit = new ArtOfTest.WebAii.Core.HtmlFindExpression("id=ctl00_ContentPlaceHolder_lbtnModalPopupCancel", "tagname=input");
    
                }

            }
    }

}
