using System;
using System.Collections.Generic;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Controls;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Design;
using ArtOfTest.WebAii.Design.Execution;
using ArtOfTest.WebAii.Silverlight;
using ArtOfTest.WebAii.Silverlight.UI;
using System.Linq;

namespace RebalanceSmokeTest_Prod
{
    public class TradeDateCheck : BaseWebAiiTest 
    {
           #region Dynamic Pages

        private Pages _pages = null;


        public Pages Pages
        {
            get
            {
                if(_pages == null)
                {
                    _pages = new Pages(Manager.Current);
                }

                return _pages;
            }
        }
        #endregion


        #region [ CodedSteps ]

        [CodedStep(@"Check Date")]
        public void TradeDateCheck_CodedStep()
        {
            // The date bar is found by class only, so the first div with this class is used.
            var currentDateDiv = Pages.RenvovelIncCom.Find.ByAttributes<HtmlDiv>("class=topBarDateRow");

            string currentTradeDate = currentDateDiv.TextContent;

            // The code expects two slash dates with no separator between them. For example,
            // "03/14/202403/13/2024" splits into [03, 14, 202403, 13, 2024].
            List<String> listOfDate = currentTradeDate.Split('/').ToList();

            String year, tradeMonth;

            // The third part joins the first date's four-digit year to the second date's leading
            // field. In the example, year is "2024" and tradeMonth is "03".
            year = listOfDate[2].Substring(0, 4);
            tradeMonth = listOfDate[2].Substring(4);

            DateTime currentDate = new DateTime(Int32.Parse(year), Int32.Parse(listOfDate[0]), Int32.Parse(listOfDate[1]));
            // The trade date is built with tradeMonth as the month and listOfDate[3] as the day.
            DateTime tradeDate = new DateTime(Int32.Parse(listOfDate[4]), Int32.Parse(tradeMonth), Int32.Parse(listOfDate[3]));

            if (!Equals(DateTime.Today, currentDate.Date))
                throw new Exception("Check Date failed: the site's current date is " + currentDate.ToShortDateString() + ", not today.");

        }
        #endregion
    }
}
