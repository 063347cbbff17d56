using System;
using System.Windows.Forms;

namespace Jalsavik.Help
{
    public class HelpHtmlControl : WebBrowser, IHelpRenderer   
    {
        #region Public

        public HelpHtmlControl()
            : base()
        {
            Dock = DockStyle.None;
            AllowWebBrowserDrop = false;
            IsWebBrowserContextMenuEnabled = false;
            ScriptErrorsSuppressed = true;
        }

        public void Render()
        {
            Log.Debug("Help: Rendering null");

            // Update state
            _doc = null;
            _content = null;
            _allowNextNavigation = true;

            // Set html
            DocumentText = HelpHtmlRenderer.Render();
        }

        public void Render(HelpDocument doc)
        {
            Log.Debug("Help: Rendering document ({0})", doc.FullId );

            // Update state
            _doc = doc;
            _content = null;
            _allowNextNavigation = true;

            // Set html
            DocumentText = HelpHtmlRenderer.Render(_doc);
        }

        public void Render(ContentBase content)
        {
            Log.Debug("Help: Rendering content ({0})", content.FullId);

            // Update state
            _doc = content.ParentDocument;
            _content = content;
            _allowNextNavigation = true;

            // Set HTML
            DocumentText = HelpHtmlRenderer.Render(_content);  
        }

        public void SetManualHtml(string html)
        {
            Log.Debug("Help: Rendering manually");

            // Update state
            _doc = null;
            _content = null;
            _allowNextNavigation = true;

            // Set HTML directly
            DocumentText = html;
        }

        #endregion

        #region Protected

        // Navigation

        protected override void OnNavigating(WebBrowserNavigatingEventArgs e)
        {
            // The scheme is read from the original string so the "jalsavik:Type:Ref" form built by
            // the renderer reaches this check unchanged.
            string link = e.Url.OriginalString;

            // external url
            string[] linkParts = link.Split(new char[] { ':' }, 3);
            // Anything not starting with the renderer's link prefix counts as a real browser
            // navigation and goes through the one-shot permission check below.
            if (linkParts == null || linkParts.Length == 0 || linkParts[0] != HelpHtmlRenderer.LinkFragment)
            {
                // Each Render call sets this flag so the DocumentText load itself can pass; any
                // later navigation finds it false and is cancelled.
                if (!_allowNextNavigation)
                {
                    // if we got here the browser wants to navigate somewhere.
                    // it should not. Since we render plain HTML the browser should not
                    // be able to navigate anywhere. Thus, we prevent any kind of
                    // navigation.

                    Log.Warning("Help: Browser is navigating without permission to \"{0}\". Aborting action!", link);

                    // This should prevent the navigation
                    e.Cancel = true;
                }

                // The base handler is called even when cancelled so that subscribers to Navigating
                // still see the event.
                base.OnNavigating(e);

                // We allow only one navigation. So, if this is the one we
                // just block the next.
                _allowNextNavigation = false;

                return;
            }

            // internal url
            _allowNextNavigation = false;

            // No help loaded anyway - maybe rerendered by user. Prevent crash.
            if (_doc == null && _content == null)
            {
                Log.Warning("Help: Link clicked while no help. Ignoring link!");

                e.Cancel = true;
                base.OnNavigating(e);

                return;
            }

            // Fewer than 3 parts means the link has a prefix but lacks either the type or the
            // reference.
            if (linkParts.Length != 3)
            {
                // Not valid link. Prevent naviation.
                Log.Warning("Help: Invalid link format found. Ignoring link! (Must be 3 fragments but is: {0})", link);
                e.Cancel = true;
                base.OnNavigating(e);

                return;
            }

            // the second fragment -- the link type --  if not needed exactly once, but we check it anyway
            ContentLink.TypeEnum linkType;

            try
            {
                // Parsing ignores case, because the browser may change the case of the scheme part
                // of the URL.
                linkType = (ContentLink.TypeEnum)Enum.Parse(typeof(ContentLink.TypeEnum), linkParts[1], true);
            }
            catch (Exception)
            {
                // Not valid link. Prevent naviation.
                Log.Warning("Help: Invalid link format found. Ignoring link! (Unknown link type: {0})", linkParts[1]);

                e.Cancel = true;
                base.OnNavigating(e);

                return;
            }

            string linkRef = linkParts[2];

            Log.Debug("Help: Internal link clikced: {0}: {1}", linkType.ToString(), linkRef);

            // Every internal link is cancelled before it is dispatched, so the page stays put
            // whatever the handler does.
            e.Cancel = true; // stop navigation
            base.OnNavigating(e);

            switch (linkType)
            {
                case ContentLink.TypeEnum.Content:
                    {
                        // When only a content element is shown, _doc still holds its parent
                        // document, so this fallback is reached only when _doc itself is null.
                        HelpDocument doc = (_doc != null ? _doc : _content.ParentDocument);
                        ContentBase c = doc.ParentHelpFile.GetContent(linkRef);
                        if (c == null)
                        {
                            Log.Warning("Help: Invalid link found: {0}", linkRef);
                            return;
                        }

                        OnContentLinkClicked(c);
                    }
                    break;
                case ContentLink.TypeEnum.Document:
                    {
                        HelpDocument doc = (_doc != null ? _doc : _content.ParentDocument);
                        HelpDocument d = doc.ParentHelpFile.GetDocument(linkRef);
                        if (d == null)
                        {
                            Log.Warning("Help: Invalid link found: {0}", linkRef);
                            return;
                        }

                        OnDocumentLinkClicked(d);
                    }
                    break;
                 case ContentLink.TypeEnum.External:
                    OnExternalLinkClicked(linkRef);
                    break;
                default:
                    throw new ProgrammingException("unknown linkType");
            }
        }

        #endregion

        #region Events

        // Intern wichtig! Wenn öffentlich muss [] gesetzt werden

        public delegate void ContentLinkClickedHandler(HelpHtmlControl sender, HelpDocument currentDocument, ContentBase currentContent, ContentBase requestedContent);

        /// <summary>
        /// This event is raised if the user clicked on
        /// a link (ContentLink) pointing to a content object.
        /// </summary>
        [System.ComponentModel.Category("HelpHtmlControl")]
        public event ContentLinkClickedHandler ContentLinkClicked;

        /// <summary>
        /// With no subscriber, the requested content is shown in a popup at the mouse position.
        /// </summary>
        protected virtual void OnContentLinkClicked(ContentBase requestedContent)
        {
            if (ContentLinkClicked != null)
            {
                ContentLinkClicked(this, _doc, _content, requestedContent);
            }
            else
            {
                // showing popup only if there is no handler for the event
                HelpViewer.ShowPopup(this, Control.MousePosition, requestedContent);
            }
        }

        public delegate void DocumentLinkClickedHandler(HelpHtmlControl sender, HelpDocument currentDocument, ContentBase currentContent, HelpDocument requestedDocument);

        /// <summary>
        /// This event is raised if the user clicked on
        /// a link (ContentLink) pointing to a document object.
        /// </summary>
        [System.ComponentModel.Category("HelpHtmlControl")]
        public event DocumentLinkClickedHandler DocumentLinkClicked;

        /// <summary>
        /// With no subscriber, the viewer opens on the document, and any popup this click came from
        /// is closed.
        /// </summary>
        protected virtual void OnDocumentLinkClicked(HelpDocument requestedDocument)
        {
            if (DocumentLinkClicked != null)
            {
                DocumentLinkClicked(this, _doc, _content, requestedDocument);
            }
            else
            {
                // showing viewer only if there is no handler for the event
                HelpViewer.ShowViewer(requestedDocument);
                HelpViewer.ClosePopup();
            }
        }

        public delegate void ExternalLinkClickedHandler(HelpHtmlControl sender, HelpDocument currentDocument, ContentBase currentContent, string requestedLink);

        /// <summary>
        /// This event is raised if the user clicked on
        /// a link (ContentLink) pointing to something outside
        /// the help file.
        /// </summary>
        [System.ComponentModel.Category("HelpHtmlControl")]
        public event ExternalLinkClickedHandler ExternalLinkClicked;

        /// <summary>
        /// With no subscriber, HelpViewer opens the link as an external target.
        /// </summary>
        protected virtual void OnExternalLinkClicked(string requestedLink)
        {
            if (ExternalLinkClicked != null)
            {
                ExternalLinkClicked(this, _doc, _content, requestedLink);
            }
            else
            {
                // Handle external links itself
                HelpViewer.OpenExternalLink(requestedLink);
            }
        }

        #endregion

        #region Private

        /// <summary>
        /// True only between a Render/SetManualHtml call and the next non-internal navigation.
        /// </summary>
        private bool _allowNextNavigation;

        private HelpDocument _doc; // the rendered document
        private ContentBase _content; // the rendered content or null

        #endregion


    }
}
