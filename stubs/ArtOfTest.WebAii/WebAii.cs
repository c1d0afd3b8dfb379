// Stand-in for the ArtOfTest.WebAii testing framework: AngleSharp loads and parses the pages it finds elements in.
using System;
using System.Collections.Generic;
using System.Linq;
using AngleSharp;
using AngleSharp.Dom;
using ArtOfTest.WebAii.Controls;

namespace ArtOfTest.WebAii.Silverlight { internal class Unused { } }
namespace ArtOfTest.WebAii.Silverlight.UI { internal class Unused { } }

namespace ArtOfTest.WebAii.Core
{
    public class Manager
    {
        public static Manager Current { get; private set; }

        public Browser ActiveBrowser { get; private set; }

        public Manager()
        {
            Current = this;
        }

        /// <summary>
        /// WebAii starts a real browser process here, but this stub only creates a Browser object
        /// and opens no window.
        /// </summary>
        public void LaunchNewBrowser()
        {
            ActiveBrowser = new Browser();
        }
    }

    public class Browser
    {
        internal IDocument Document;

        internal Browser()
        {
            Find = new Find(this);
        }

        public Find Find { get; }

        /// <summary>
        /// This stub fetches the page and parses it with AngleSharp's default configuration, which
        /// runs no page scripts. A real WebAii browser would load and run them.
        /// </summary>
        public void NavigateTo(string url)
        {
            Document = BrowsingContext.New(Configuration.Default.WithDefaultLoader()).OpenAsync(url).GetAwaiter().GetResult();
        }
    }

    public class HtmlFindExpression
    {
        internal readonly string[] Clauses;

        public HtmlFindExpression(params string[] clauses)
        {
            Clauses = clauses;
        }
    }

    public class Find
    {
        private readonly Browser _browser;

        internal Find(Browser browser)
        {
            _browser = browser;
        }

        public TControl ByAttributes<TControl>(params string[] clauses) where TControl : Control, new()
        {
            return ByExpression<TControl>(new HtmlFindExpression(clauses));
        }

        // Each step's clauses all hold for one element; "|" makes the next step search below it.
        public TControl ByExpression<TControl>(HtmlFindExpression expression) where TControl : Control, new()
        {
            IParentNode scope = _browser.Document;
            IElement found = null;
            var step = new List<string>();
            foreach (var clause in expression.Clauses.Append("|"))
            {
                if (clause != "|")
                {
                    step.Add(clause);
                    continue;
                }
                IEnumerable<IElement> matches = scope.QuerySelectorAll("*");
                int index = 0;
                foreach (var pair in step.Select(c => c.Split('=', 2)))
                {
                    if (pair[0] == "tagIndex")
                    {
                        var tagAndIndex = pair[1].Split(':');
                        matches = matches.Where(e => e.LocalName == tagAndIndex[0]);
                        index = int.Parse(tagAndIndex[1]);
                    }
                    else if (pair[0] == "tagname")
                        matches = matches.Where(e => e.LocalName == pair[1]);
                    else
                        matches = matches.Where(e => e.GetAttribute(pair[0]) == pair[1]);
                }
                found = matches.ElementAtOrDefault(index);
                if (found == null)
                    return null;
                scope = found;
                step.Clear();
            }
            return new TControl { BaseElement = new ObjectModel.Element(found) };
        }
    }
}

namespace ArtOfTest.WebAii.ObjectModel
{
    public class Element
    {
        private readonly IElement _node;

        internal Element(IElement node)
        {
            _node = node;
        }

        public string TextContent => _node.TextContent;

        public string Id => _node.Id;
    }
}

namespace ArtOfTest.WebAii.Controls
{
    public class Control
    {
        public ObjectModel.Element BaseElement { get; internal set; }
    }
}

namespace ArtOfTest.WebAii.Controls.HtmlControls
{
    public class HtmlControl : Control
    {
        public string TextContent => BaseElement.TextContent;
    }

    public class HtmlDiv : HtmlControl { }

    public class HtmlInputText : HtmlControl { }

    public class HtmlInputPassword : HtmlControl { }

    public class HtmlInputSubmit : HtmlControl { }
}

namespace ArtOfTest.WebAii.TestTemplates
{
    public class HtmlPage
    {
        public HtmlPage(string url, Core.Find find)
        {
            Find = find;
        }

        public Core.Find Find { get; }

        protected TControl Get<TControl>(params string[] clauses) where TControl : Control, new()
        {
            return Find.ByAttributes<TControl>(clauses);
        }
    }
}

namespace ArtOfTest.WebAii.Design
{
    public class BaseWebAiiTest { }
}

namespace ArtOfTest.WebAii.Design.Execution
{
    [AttributeUsage(AttributeTargets.Method)]
    public class CodedStepAttribute : Attribute
    {
        public CodedStepAttribute(string description) { }
    }
}
