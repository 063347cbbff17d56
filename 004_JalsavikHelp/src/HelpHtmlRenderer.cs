using System;
using System.Text;
using System.IO;

namespace Jalsavik.Help
{
    public static class HelpHtmlRenderer
    {
        #region Constants

        /// <summary>
        /// This is the scheme of generated links ("jalsavik:Content:ref");
        /// HelpHtmlControl.OnNavigating compares it to find internal links, so both must change
        /// together.
        /// </summary>
        internal const string LinkFragment = "jalsavik";
        /// <summary>
        /// Manifest resource names. GetManifestResourceStream returns null for a name that is not
        /// embedded in this assembly, and _GetHtmlTemplateRaw turns that null into a
        /// HelpFileException.
        /// </summary>
        private static readonly string _htmlTemplateAssemblyName = "Jalsavik.Help.Resources.HelpHtmlTemplate.htm";
        private static readonly string _htmlStyleSheetAssemblyName = "Jalsavik.Help.Resources.HelpHtmlStyleSheet.css";

        #endregion

        #region Private

        /// <summary>
        /// Holds the template with the stylesheet already merged in. It is null until the first
        /// call of _GetHtmlTemplateRaw; after that every render reuses it for the life of the
        /// process.
        /// </summary>
        private static string _htmlTemplate = null;

        /// <summary>
        /// Returns the cached template, building it on first use. It reads the HTML resource, then
        /// the CSS resource, and puts the CSS text in place of the &lt;!--STYLESHEET--&gt; marker.
        /// The merge happens only once, so a changed stylesheet shows only after a restart.
        /// </summary>
        private static string _GetHtmlTemplateRaw()
        {
            if (_htmlTemplate == null)
            {
                // Yes, we load the resources with the same assmbly it is defined
                // in. No problem if this Help.dll is integrated in other projects.
                Stream htmlTemplateStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(_htmlTemplateAssemblyName);
                if (htmlTemplateStream == null)
                {
                    throw new HelpFileException("Cannot load HelpHtmlTemplate.htm file.");
                }

                TextReader textReader = new StreamReader(htmlTemplateStream);
                _htmlTemplate = textReader.ReadToEnd();

                Stream htmlStyleSheetStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(_htmlStyleSheetAssemblyName);
                if (htmlStyleSheetStream == null)
                {
                    throw new HelpFileException("Cannot load HelpHtmlStyleSheet.css file.");
                }

                TextReader textReader2 = new StreamReader(htmlStyleSheetStream);
                string css = textReader2.ReadToEnd();

                // Now merge Style sheet into HTML file

                _htmlTemplate = _htmlTemplate.Replace("<!--STYLESHEET-->", css);
            }

            return _htmlTemplate;
        }

        /// <summary>
        /// Adds data for one help file to the shared template. The cached string is left unchanged
        /// and a new string with default image paths is returned, so one help file's paths never
        /// end up in the cache.
        /// </summary>
        private static string _GetHtmlTemplate(HelpFile helpFile)
        {
            string html = _GetHtmlTemplateRaw();

            // Embedd default links into it. This must be done every time because temporary files will
            // change all time.

            return _LoadAndEmbeddDefaultImages(helpFile, html);
        }

        /// <summary>
        /// Produces an empty page: both placeholders are removed and there is no header or footer.
        /// The other overloads fall back to it when given null.
        /// </summary>
        public static string Render()
        {
            // Get empty template
            string html = _GetHtmlTemplateRaw();

            // ... and remove placeholders

            html = html.Replace("<!--TITLE-->", "");
            html = html.Replace("<!--CONTENT-->", "");

            return html;
        }

        /// <summary>
        /// Builds a full page for a document: a header with the help file name and the document
        /// name, the document's content tree inside a block div, and a footer.
        /// </summary>
        public static string Render(HelpDocument doc)
        {
            if (doc == null)
            {
                // returning empty document instead
                return Render();
            }

            // Generate Content

            StringBuilder sb = new StringBuilder();

            // The names are encoded so that characters such as < or & in them show as text instead
            // of being read as markup.
            sb.AppendFormat(
                @"
                <div class=""topHeader"">
                  <div class=""topHeaderJalsavik"">{0}</div>
                  <div class=""topHeaderTitle"">{1}</div>
                </div>",
                _EncodeToHtml(doc.ParentHelpFile.Name),
                _EncodeToHtml(doc.Name));

            // doc.Content is the root of the tree; _GetContent renders it together with all its
            // descendants.
            sb.AppendFormat(@"<div class=""block"">{0}</div>", _GetContent(doc.Content));

            sb.AppendFormat(@"<div class=""footer"">{0}</div>", _EncodeToHtml("© 2008-2009 Jalsavik Software. All rights reserved. All trademarks and registered trademarks are the property of their respective owners."));

            // Generate html page

            string html = _GetHtmlTemplate(doc.ParentHelpFile);

            // The placeholders are replaced only after the body is built. The title goes into the
            // template as given.
            html = html.Replace("<!--TITLE-->", doc.Name);
            html = html.Replace("<!--CONTENT-->", sb.ToString());

            return html;
        }

        /// <summary>
        /// Renders one content element without header or footer. The page title still comes from
        /// the element's parent document.
        /// </summary>
        public static string Render(ContentBase content)
        {
            if (content == null)
            {
                return Render();
            }

            // Generate Content

            StringBuilder sb = new StringBuilder();

            sb.AppendFormat(@"{0}", _GetContent(content));

            // Generate html page

            string html = _GetHtmlTemplate(content.ParentHelpFile);

            html = html.Replace("<!--TITLE-->", content.ParentDocument.Name);
            html = html.Replace("<!--CONTENT-->", sb.ToString());

            return html;
        }

        /// <summary>
        /// Recursive converter from one content element to an HTML fragment, chosen by the
        /// element's runtime type. Blocks and lists call it for each sub-content and embed the
        /// results, so the whole subtree ends up in one string. Any type or enum value without a
        /// branch throws ProgrammingException.
        /// </summary>
        private static string _GetContent(ContentBase content)
        {
            StringBuilder sb = new StringBuilder();

            if (content is ContentText)
            {
                ContentText c = (ContentText)content;

                // Do content specific conversion
                switch (c.Style)
                {
                    case ContentText.StyleEnum.Normal:
                        sb.AppendFormat(@"{0}", _EncodeToHtml(c.Text));
                        break;
                    case ContentText.StyleEnum.Bold:
                        sb.AppendFormat(@"<span class=""blockBold"">{0}</span>", _EncodeToHtml(c.Text));
                        break;
                    case ContentText.StyleEnum.Italic:
                        sb.AppendFormat(@"<span class=""blockItalic"">{0}</span>", _EncodeToHtml(c.Text));
                        break;
                    case ContentText.StyleEnum.H1:
                        sb.AppendFormat(@"<h1>{0}</h1>", _EncodeToHtml(c.Text));
                        break;
                    case ContentText.StyleEnum.H2:
                        sb.AppendFormat(@"<h2>{0}</h2>", _EncodeToHtml(c.Text));
                        break;
                    case ContentText.StyleEnum.H3:
                        sb.AppendFormat(@"<h3>{0}</h3>", _EncodeToHtml(c.Text));
                        break;
                    case ContentText.StyleEnum.LineBreak:
                        // A line break carries no text, so nothing needs encoding.
                        sb.Append(@"<br/>");
                        break;
                    default:
                        throw new ProgrammingException("unknown ContentText.StyleEnum");
                }
            }
            else if (content is ContentBlock)
            {
                ContentBlock c = (ContentBlock)content;

                StringBuilder sbNestedBlocks = new StringBuilder();

                foreach (ContentBase b in content.SubContents)
                {
                    sbNestedBlocks.Append(_GetContent(b));
                }

                // Convert content - depends on block type

                string block;
                // Inline blocks become span, all others div. For example, a Normal inline block
                // with sub-texts "a" and "b" gives <span >ab</span>, while a non-inline Info block
                // gives <div class="blockInfo">...</div>.
                if (c.Inline)
                {
                    block = "span";
                }
                else
                {
                    block = "div";
                }

                string cssClass = "";

                switch (c.Type)
                {
                    // Only non-inline Normal blocks get a class. An inline Normal span has none,
                    // so it takes its look from the text around it.
                    case ContentBlock.TypeEnum.Normal:
                        if (!c.Inline)
                        {
                            cssClass = @"class=""block""";
                        }
                        break;
                    case ContentBlock.TypeEnum.Info:
                        cssClass = @"class=""blockInfo""";
                        break;
                    case ContentBlock.TypeEnum.Warning:
                        cssClass = @"class=""blockWarning""";
                        break;
                    case ContentBlock.TypeEnum.OsHint:
                        cssClass = @"class=""blockOsHint""";
                        break;
                    case ContentBlock.TypeEnum.Button:
                        cssClass = @"class=""blockButton""";
                        break;
                    default:
                        throw new ProgrammingException("unknown ContentBase.Type");
                }

                // Write HTML block
                
               sb.AppendFormat(@"<{0} {1}>{2}</{0}>", block, cssClass, sbNestedBlocks.ToString());
            }
            else if (content is ContentLink)
            {
                ContentLink c = (ContentLink)content;

                // Convert content - depends on link type

                switch (c.Type)
                {
                    case ContentLink.TypeEnum.Content:
                    case ContentLink.TypeEnum.Document:
                        // Builds the href in the scheme:Type:Ref form.
                        // HelpHtmlControl.OnNavigating splits it on ':' into at most three parts,
                        // so a Ref containing colons stays whole in the third part, and it parses
                        // the type name back with a case-insensitive Enum.Parse. For Type
                        // Document, Ref "intro" and Text "Start" this gives <a
                        // href="jalsavik:Document:intro">Start</a>.
                        sb.AppendFormat(@"<a href=""{0}:{1}:{2}"">{3}</a>", LinkFragment, c.Type.ToString(), c.Ref, _EncodeToHtml(c.Text) );
                        break;
                    case ContentLink.TypeEnum.External:
                        // External links differ from internal ones only in that their text is
                        // wrapped in a span with the aExternalLinkImage class.
                        sb.AppendFormat(@"<a href=""{0}:{1}:{2}""><span class=""aExternalLinkImage"">{3}</span></a>", LinkFragment, c.Type.ToString(), c.Ref, _EncodeToHtml(c.Text));
                        break;
                    default:
                        throw new ProgrammingException("unknown ContentLink.Type");
                }
            }
            else if (content is ContentList)
            {
                ContentList c = (ContentList)content;

                // Write HTML block

                sb.AppendFormat(@"<ul>");
            
                foreach (ContentBase b in content.SubContents)
                {
                    // Each direct sub-content becomes one list item. A list nested inside a list
                    // comes out as a nested ul through the recursion.
                    sb.AppendFormat(@"<li>{0}</li>", _GetContent(b));
                }

                sb.AppendFormat(@"</ul>");
            }
            else if (content is ContentImage)
            {
                ContentImage c = (ContentImage)content;

                // GetEmbeddedFile maps the image reference to a file path, which is then turned
                // into a file URL so the browser loads the image from disk.
                sb.AppendFormat(@"<img src=""{0}"" />", _EncodeFilePath(content.ParentHelpFile.GetEmbeddedFile(c.Ref)));
            }
            else
            {
                throw new ProgrammingException("unknown content element found: {0}", content.GetType().Name);
            }

            return sb.ToString();

        }

        // Encodes special chares to HTML string (e.g. é = &#351;)
        private static string _EncodeToHtml(string text)
        {
            // Too easy - should work all the time
            return System.Web.HttpUtility.HtmlEncode(text);
        }

        // Encodes a file path for use in IFRAME using the file protocol
        private static string _EncodeFilePath(string fileName)
        {
            // Make full path
            fileName = Path.GetFullPath(fileName);

            // This does only work in Unicode, but .NET uses Unicode.
            fileName = fileName.Replace(@"\", "/");
            
            // Add the file fragment
            return @"file:///" + fileName;
        }

        /// <summary>
        /// Replaces every $DEFIMG:name$ marker with the file URL of the help file's default image
        /// called name, and copies the text between markers unchanged. For example,
        /// "a$DEFIMG:logo$b" becomes "a", then the file URL for "logo", then "b". The builder
        /// starts at 110% of the input length (1000 characters give 1100) because each marker grows
        /// into a full path.
        /// </summary>
        private static string _LoadAndEmbeddDefaultImages(HelpFile helpFile, string text)
        {
            StringBuilder sb = new StringBuilder( text.Length * 11 / 10 );

            int tmp = 0;
            while (true)
            {
                // tmp is the index just after the previous marker's closing '$'. The search
                // resumes there, so markers are handled left to right and each one exactly once.
                int found = text.IndexOf("$DEFIMG:", tmp);
                if (found < 0)
                {
                    break;
                }

                // append raw text
                sb.Append(text, tmp, found - tmp);

                // skip "$DEFIMG:"
                found += "$DEFIMG:".Length;

                // The name runs up to the next '$' after the prefix, so the name itself cannot
                // contain '$'.
                int foundAgain = text.IndexOf("$", found);

                // Load default image
                string defImgName = text.Substring(found, foundAgain - found);

                // append image path and file link
                sb.Append( _EncodeFilePath(helpFile.GetDefaultImageFile(defImgName)) );

                // skip "$"
                tmp = foundAgain + 1;
            }

            // append rest
            sb.Append(text, tmp, text.Length - tmp);

            return sb.ToString();
        }

        #endregion
    }
}
