/*
 * A rich text box that finds fields in its text, formats them, opens a selector for the field
 * under the caret, and can check the text against a regex. Its handlers do nothing until
 * _initialized is set by OnHandleCreated or EndInit. After that, text and selection changes
 * re-parse the text into _detectorResult using the detectors chosen by Mode, then reformat the
 * whole text. They also open or remove a selector through the ShapeTextBoxManager taken from a
 * parent section or from the current project. _FormatText rewrites the text and selection itself,
 * so it raises the two ignore flags to keep its own edits out of those handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Jalsavik.Controls;
using System.Drawing;
using System.ComponentModel;
using Jalsavik.Shape.Ide.ShapeTextBoxNS;

namespace Jalsavik.Shape.Ide
{
	/// <summary>
	/// The Initializable ShapeTextBox internal implementation.
	/// 
	/// This is done so that the ShapeTextBox won't be changed in the IDE everytime you load the DLL with reflector or anything else.
	/// 
	/// NOTE: Do not use _initialized in ANY event methods (or parallel to them):
	/// Those events are initially called (even by OnLoad()). But in this time, the _initialized flag isn't set yet!
	/// Do it like this:
	///   if (!_initialized)
	///     return;
	/// </summary>
	class ShapeTextBoxI
		: RichTextBoxEx, ISupportInitialize
	{
		/// <summary>
		/// False until the handle is created or EndInit runs outside the designer, and BeginInit
		/// clears it again. Most members return early while it is false.
		/// </summary>
		bool _initialized = false;
		/// <summary>
		/// Caret position at the previous selection change, starting at -1. It is used to find the
		/// field the caret has just left.
		/// </summary>
		int _oldSelectionStart = -1;
		/// <summary>
		/// Raised while the control edits its own text or selection (in _FormatText and
		/// ReplaceCurrentFieldWith), so the change handlers skip those edits. The Text setter also
		/// skips its regex checks while it is set.
		/// </summary>
		bool _ignoreSelectionChanges = false;
		bool _ignoreTextChanges = false;
		/// <summary>
		/// Fields found in the current text, rebuilt by _UpdateFields. It stays null until the
		/// first update after initialization.
		/// </summary>
		FieldDetectorResult _detectorResult;
		/// <summary>
		/// The text _detectorResult was built from. _UpdateFields skips reparsing while Text still
		/// equals it, and _CompleteInvalidate clears it to force a reparse.
		/// </summary>
		string _lastTextForUpdateFields;
		Font _boldFont = null;

		/// <summary>
		/// Filled either by the ShapeTextBoxManager setter or on first read of
		/// _shapeTextBoxManager.
		/// </summary>
		ShapeTextBoxManager _shapeTextBoxManagerCache = null;

		#region Constructor

		public ShapeTextBoxI()
		{
		}

		#endregion

		#region StbHelper

		/// <summary>
		/// Outside the designer, creating the handle is what enables the control. Fields are parsed
		/// at once so they exist before the first selection or text event.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			if (DesignTime.InDesignTime)
				return;

			_initialized = true;

			_UpdateFields();
		}

		protected override void OnSelectionChanged(EventArgs e)
		{
			base.OnSelectionChanged(e);

			if (!_initialized)
				return;
			if (_ignoreSelectionChanges)
				return;

			// A range selection hides the selector and skips all field handling, so only a bare
			// caret can open one.
			if (SelectionLength > 0)
			{
				_shapeTextBoxManager.RemoveSelector(this);
				return;
			}

			// After the fields are refreshed, the field at _oldSelectionStart is compared with the
			// field at the new caret. Only when they differ may _UpdatedCursorPosition open a
			// selector, so moving inside one field leaves it as it is. The new caret position is
			// then saved for the next change.
			_UpdateFields();

			// Save old selected field
			FieldBase oldField = _detectorResult.GetFieldOnCharIndex(_oldSelectionStart);

			// Save new selected field
			FieldBase newField = _GetSelectedField();

			// Update cursor pos
			_UpdatedCursorPosition(oldField != newField);

			// Save selection
			_oldSelectionStart = this.SelectionStart;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);

			if (!_initialized)
				return;
			if (_ignoreTextChanges)
				return;

			// A user edit reparses, recolors the whole text, and may open the selector of a field
			// the caret ends up in.
			_UpdateFields();
			_FormatText();
			_UpdatedCursorPosition(true);
		}

		/// <summary>
		/// Runs the validation pair by hand: OnValidated follows only if no Validating handler set
		/// Cancel. ProcessDialogKey uses it for Return in single-line mode.
		/// </summary>
		public void DoManualValidate()
		{
			CancelEventArgs ce = new CancelEventArgs();
			this.OnValidating(ce);
			if (!ce.Cancel)
				this.OnValidated(new EventArgs());
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Return && !this.Multiline)
			{
				// While a selector is shown, Return picks its entry; the box is validated when it is left or on the next Return.
				if (!(_initialized && _shapeTextBoxManager.IsAnySelectorVisible()))
					DoManualValidate();
				return false; // don't close dialog
			}

			return base.ProcessDialogKey(keyData);
		}

		/// <summary>
		/// Forces a full refresh after a property change. Clearing _lastTextForUpdateFields makes
		/// _UpdateFields reparse even when the text is unchanged. Then the caret field is rechecked
		/// without opening a selector, and the text is reformatted and repainted. Before
		/// initialization or without a handle it does nothing, so property setters run by designer
		/// code have no effect here.
		/// </summary>
		void _CompleteInvalidate()
		{
			if (!_initialized || !this.IsHandleCreated)
				return;

			_lastTextForUpdateFields = null;
			_UpdateFields();
			_UpdatedCursorPosition(false);
			_FormatText();
			Invalidate();
		}

		#endregion StbHelper

		#region Help

		/// <summary>
		/// Because base.OnHelpRequested is not called, the HelpRequested event is not raised for
		/// this control either.
		/// </summary>
		protected override void OnHelpRequested(HelpEventArgs hevent)
		{
			// Do not bubble up
		}

		#endregion Help;

		#region FieldUpdate

		private FieldBase _GetSelectedField()
		{
			// Callers treat a null result as no field under the caret.
			return _detectorResult.GetFieldOnCharIndex(this.SelectionStart);
		}

		#endregion FieldUpdate

		#region Update fields

		void _UpdateFields()
		{
			if (!_initialized)
				return;

			// Parsing is skipped when the text equals the last parsed text, so repeated calls from
			// selection, click and format paths cost little.
			if (_lastTextForUpdateFields != this.Text)
			{
				_lastTextForUpdateFields = this.Text;
				// A fresh result drops the fields of the previous text. In Normal mode with
				// both detectors off it stays empty, so no fields are highlighted.
				_detectorResult = new FieldDetectorResult();
				// Normal mode merges property and variable fields as the two flags allow, and
				// ConditionBuilder uses only the condition detector. Any other mode leaves the
				// result empty.
				switch (_mode)
				{
					case ShapeTextBoxMode.Normal:
						if (_detectProperties)
							_detectorResult.AddFieldDetectorResult(_shapeTextBoxManager.FieldManagerProperties.FieldDetector.ParseString(this.Text));
						if (_detectVariables)
							_detectorResult.AddFieldDetectorResult(_shapeTextBoxManager.FieldManagerVariables.FieldDetector.ParseString(this.Text));
						break;
					case ShapeTextBoxMode.ConditionBuilder:
						_detectorResult.AddFieldDetectorResult(_shapeTextBoxManager.FieldManagerCondition.FieldDetector.ParseString(this.Text));
						break;
				}
			}
		}

		#endregion

		#region Font.Bold

		public Font BoldFont
		{
			get
			{
				if (_boldFont == null)
					_boldFont = new Font(this.Font, FontStyle.Bold);

				return _boldFont;
			}
		}

		/// <summary>
		/// Disposes the previous bold font and builds a new one from the new Font, so BoldFont
		/// always follows Font.
		/// </summary>
		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);

			if (_boldFont != null)
				_boldFont.Dispose();

			_boldFont = new Font(this.Font, FontStyle.Bold);
		}

		#endregion Font.Bold

		#region Formatting

		/// <summary>
		/// Rebuilds all formatting from scratch. Each field styles its own range, then the regex
		/// check and the condition check may add color or an underline. The caller's selection is
		/// saved first and restored at the end.
		/// </summary>
		void _FormatText()
		{
			if (!_initialized)
				return;

			// The flags keep OnSelectionChanged, OnTextChanged and the Text setter's regex checks
			// from reacting to the edits below, and BeginUpdate holds back drawing until
			// EndUpdate.
			_ignoreSelectionChanges = true;
			_ignoreTextChanges = true;
			this.BeginUpdate();

			int oldSelectionStart = this.SelectionStart;
			int oldSelectionLength = this.SelectionLength;
			string oldText = this.Text;

			// Clearing and setting the text back drops all earlier colors and underlines before
			// the fields are styled again.
			this.Clear();
			this.Text = oldText;

			// Format all fields
			foreach (FieldBase field in _detectorResult.Fields)
			{
				// FormatFieldInShapeTextBox works on the current selection, so each field's full
				// name span is selected just before the call.
				this.SelectionStart = field.FullNameStartIndex;
				this.SelectionLength = field.FullNameLength;
				field.FormatFieldInShapeTextBox(this);
			}

			// Regex colorizing
			_RegexColorCheck();

			// Condition error coloring
			_errorStart = _errorStop = 0;
			// The error span is reset on every pass and set only when the parser reports both
			// positions.
			if (_mode == ShapeTextBoxMode.ConditionBuilder)
			{
				MSICondition.Condition condition = new MSICondition.Condition(oldText);
				if (condition.HasErrors && condition.ErrorPosStart >= 0 && condition.ErrorPosStop >= 0)
				{
					this.SelectionStart = condition.ErrorPosStart;
					// A zero-length error still gets one underlined character. For example, start
					// 4 and stop 4 give length 1, and _errorStart and _errorStop become 4 and 5
					// for the paint path in WndProc.
					this.SelectionLength = Math.Max(condition.ErrorPosStop - condition.ErrorPosStart, 1);
					this.SelectionUnderlineColor = UnderlineColor.Red;
					this.SelectionUnderlineStyle = UnderlineStyle.SingleWave;
					_errorStart = this.SelectionStart;
					_errorStop = this.SelectionStart + this.SelectionLength;
				}
			}

			// Restore text selection
			this.SelectionLength = oldSelectionLength;
			this.SelectionStart = oldSelectionStart;

			this.EndUpdate();
			this.Invalidate();

			_ignoreTextChanges = false;
			_ignoreSelectionChanges = false;
		}

		/// <summary>The span underlined as the condition's error (none while both are equal).</summary>
		int _errorStart, _errorStop;

		/// <summary>
		/// After the normal paint, and only under the Mono runtime, the error span is drawn by
		/// hand. The check against TextLength keeps stale positions from being used after the text
		/// shrinks.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			// WM_PAINT: Mono draws no underline of a font, so the error's red line is drawn here
			if (m.Msg == 0x000F && _errorStop > _errorStart && _errorStop <= this.TextLength && Type.GetType("Mono.Runtime") != null)
				using (Graphics g = this.CreateGraphics())
				{
					Point start = this.GetPositionFromCharIndex(_errorStart), stop = this.GetPositionFromCharIndex(_errorStop);
					// The line lies Font.Height - 1 below each position's top, on the last pixel
					// row of the text line. It is straight, not wavy, and joins the two points
					// directly even if they fall on different lines.
					g.DrawLine(Pens.Red, start.X, start.Y + this.Font.Height - 1, stop.X, stop.Y + this.Font.Height - 1);
				}
		}

		#endregion Formatting

		#region Manager property and value

		/// <summary>
		/// Resolves the manager once. It walks up the parents to the first EntitySectionBase and
		/// takes that project's manager. Failing that, it logs a warning and uses the current
		/// project's current version, and if neither exists it throws. The result is cached, so a
		/// box later moved elsewhere keeps its first manager unless one is set through
		/// ShapeTextBoxManager.
		/// </summary>
		ShapeTextBoxManager _shapeTextBoxManager
		{
			get
			{
				if (_shapeTextBoxManagerCache == null)
				{
					for (Control parent = this.Parent; parent != null; parent = parent.Parent)
					{
						EntitySectionBase section;
						if ((section = parent as EntitySectionBase) != null)
						{
							_shapeTextBoxManagerCache = section.EditingEntity.ProjectData.ShapeTextBoxManager;
							break;
						}
					}

					if (_shapeTextBoxManagerCache == null)
					{
						Log.Warning("ShapeTextBox: Not in a section, can't find associated manager. Taking default from CurrentProject. Use <stb>.ShapeTextBoxManager to set one manually. ({0})", this.Parent != null ? this.Parent.Name : "?");
						Shape.Project.ProjectManager currentProject = ProgramManagerAdvancedCommandLineBase<PM, CommandLineOptions>.Get.CurrentProject;
						if (currentProject != null)
							_shapeTextBoxManagerCache = currentProject.CurrentVersion.ShapeTextBoxManager;
					}

					if (_shapeTextBoxManagerCache == null)
						throw new ProgrammingException("Can't find associated manager nor default manager.");
				}

				return _shapeTextBoxManagerCache;
			}
		}

		[Browsable(false)]
		public ShapeTextBoxManager ShapeTextBoxManager
		{
			get { return _shapeTextBoxManager; }
			// Setting null clears the cache, so the next read searches again.
			set { _shapeTextBoxManagerCache = value; }
		}

		#endregion // Manager property and value;

		#region Modus

		private ShapeTextBoxMode _mode = ShapeTextBoxMode.Normal;

		[Category("ShapeTextBox")]
		[Description("Mode")]
		[DefaultValue(typeof(ShapeTextBoxMode), "Normal")]
		[Browsable(true)]
		public ShapeTextBoxMode Mode
		{
			get { return _mode; }
			// This setter and the detector setters trigger a full reparse and reformat. Before
			// initialization the value is only stored and takes effect at the first _UpdateFields.
			set { _mode = value; _CompleteInvalidate(); }
		}

		#endregion Modus;

		#region Field detectors

		private bool _detectProperties = false;
		[Category("ShapeTextBox")]
		[Description("Detect Properties")]
		[DefaultValue(false)]
		[Browsable(true)]
		public bool DetectProperties
		{
			get { return _detectProperties; }
			set { _detectProperties = value; _CompleteInvalidate(); }
		}

		private bool _detectVariables = true;
		[Category("ShapeTextBox")]
		[Description("Detect Variables")]
		[DefaultValue(true)]
		[Browsable(true)]
		public bool DetectVariables
		{
			get { return _detectVariables; }
			set { _detectVariables = value; _CompleteInvalidate(); }
		}

		#endregion Field detectors;

		#region RegexUse

		bool _regexUse;
		[Category("ShapeTextBox")]
		[Description("Test Text against regex. Text will become red if not matching.")]
		[DefaultValue(false)]
		[Browsable(true)]
		public bool RegexUse
		{
			get { return _regexUse; }
			// The regex setters also rerun _RegexCheck, which can throw at once when forcing is on
			// and the current text fails the new settings.
			set { _regexUse = value; _CompleteInvalidate(); _RegexCheck(); }
		}

		bool _regexForce;
		[Category("ShapeTextBox")]
		[Description("If Regex is used, the Text must match the selected Pattern. This means the Text is always valid.")]
		[DefaultValue(false)]
		[Browsable(true)]
		public bool RegexForce
		{
			get { return _regexForce; }
			set { _regexForce = value; _CompleteInvalidate(); _RegexCheck(); }
		}

		bool _regexIgnoreIfFieldIsFound = true;
		[Category("ShapeTextBox")]
		[Description("If a field ist found the regex is ignored.")]
		[DefaultValue(true)]
		[Browsable(true)]
		public bool RegexIgnoreIfFieldIsFound
		{
			get { return _regexIgnoreIfFieldIsFound; }
			set { _regexIgnoreIfFieldIsFound = value; _CompleteInvalidate(); _RegexCheck(); }
		}

		/// <summary>
		/// The default matches any text without an inner line break.
		/// </summary>
		string _regexPattern = "^(.*)$";
		[Category("ShapeTextBox")]
		[Description("The regex check string (eg. \"^\\d{1,3}$\" or \".*\")")]
		[DefaultValue("^(.*)$")]
		[Browsable(true)]
		public string RegexPattern
		{
			get { return _regexPattern; }
			set { _regexPattern = value; _CompleteInvalidate(); _RegexCheck(); }
		}

		/// <summary>
		/// Color _RegexColorCheck gives the whole text when it fails the pattern.
		/// </summary>
		Color _regexNotMatchingTextColor = Color.Red;

		#endregion RegexUse

		#region ISupportInitialize Members

		/// <summary>
		/// Disables the control while designer code sets properties, so their setters skip the
		/// refresh work.
		/// </summary>
		void ISupportInitialize.BeginInit()
		{
			_initialized = false;
		}

		void ISupportInitialize.EndInit()
		{
			if (DesignTime.InDesignTime)
				return;

			// The text present at EndInit becomes the fallback that OnValidating restores when
			// forced validation fails. Fields are then parsed and the forced regex is checked,
			// which can throw.
			_lastValidText = this.Text;
			_initialized = true;

			_UpdateFields();
			_RegexCheck();
		}

		#endregion

		#region RegexHelper
		bool _IsRegexMatching()
		{
			return _IsRegexMatching(this.Text);
		}

		/// <summary>
		/// Null counts as empty. With RegexIgnoreIfFieldIsFound on, any text passes once fields
		/// exist. The field test reads _detectorResult, which holds the fields of the last parsed
		/// text rather than those of textToCheck. For example, the pattern ^\d{1,3}$ rejects "abc"
		/// unless the current text contains a detected field.
		/// </summary>
		bool _IsRegexMatching(string textToCheck)
		{
			if (textToCheck == null)
				textToCheck = "";
			if (_regexIgnoreIfFieldIsFound && _detectorResult.Fields.Count > 0)
				return true;
			return System.Text.RegularExpressions.Regex.IsMatch(textToCheck, _regexPattern);
		}

		void _RegexCheck()
		{
			_RegexCheck(this.Text);
		}

		/// <summary>
		/// Throws only when the control is initialized, regex use and forcing are on, the text
		/// fails, and a non-empty text has been set at least once. Otherwise it does nothing.
		/// </summary>
		void _RegexCheck(string textToCheck)
		{
			if (_initialized)
				if (_regexUse)
					if (_regexForce)
						if (!_IsRegexMatching(textToCheck))
							if (_textIsSet)
								throw new ProgrammingException("The text does NOT match the selected regex pattern. (Text=\"{0}\"; Pattern=\"{1}\")", textToCheck, _regexPattern);
		}

		/// <summary>
		/// Selects and colors the whole text. It runs inside _FormatText, which restores the
		/// selection afterwards.
		/// </summary>
		void _RegexColorCheck()
		{
			if (_initialized)
				if (_regexUse)
					if (!_IsRegexMatching())
					{
						this.SelectionStart = 0;
						this.SelectionLength = this.Text.Length;
						this.SelectionColor = _regexNotMatchingTextColor;
					}
		}

		/// <summary>
		/// Turns true on the first non-empty assignment and is never reset. _lastValidText holds
		/// the last text accepted under the regex rules.
		/// </summary>
		bool _textIsSet = false;
		string _lastValidText = "";
		public override string Text
		{
			get { return base.Text; }
			set
			{
				if (value != null)
					if (value.Length > 0)
						_textIsSet = true;
				// With forcing on, _RegexCheck throws before base.Text is assigned, so a failing
				// value never reaches the control. Any value that gets past it becomes the new
				// fallback. Assignments from _FormatText skip all of this through
				// _ignoreSelectionChanges.
				if (!_ignoreSelectionChanges)
					if (_initialized)
						if (_regexUse)
						{
							if (_regexForce)
								_RegexCheck(value); // will throw an exception if it fails. this (the setter) will NOT set the value!
							_lastValidText = value;
						}
				// Assigning only when the text differs avoids a TextChanged round of reparsing and
				// reformatting for identical text.
				if (value != base.Text)
					base.Text = value;
			}
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			// With forcing on, a matching text becomes the new fallback, and a failing one is
			// replaced by the last valid text through base.Text, bypassing the setter's checks.
			// Validation itself is never cancelled here.
			if (_initialized)
				if (_regexUse)
					if (_regexForce)
						if (_IsRegexMatching())
							_lastValidText = this.Text;
						else
							base.Text = _lastValidText; // reset value if validation fails. This is neede because the Text is continously well-filled by the Databinding. But if databinding occures AFER OnValidating() we get no chance to reset it ourselves.
			base.OnValidating(e);
		}

		#endregion RegexHelper;

		#region Selector

		/// <summary>
		/// Removes the selector when the caret is outside every field. Inside a field, and only
		/// when allowed, the field opens its editor if the box has focus or any selector is already
		/// visible, so an open selector follows the caret into the next field.
		/// </summary>
		void _UpdatedCursorPosition(bool allowSelectorCreation)
		{
			if (!_initialized)
				return;

			// Save new selected field
			FieldBase newField = _GetSelectedField();

			// No Field selected: remove selector...
			if (newField == null)
			{
				_shapeTextBoxManager.RemoveSelector(this);
				return;
			}

			if (allowSelectorCreation)
				if ((this.Focused) | (_shapeTextBoxManager.IsAnySelectorVisible()))
					newField.Edit(this);
		}

		#endregion Selector;

		#region Replace current field

		/// <summary>
		/// Replaces the currently selected field with a new one.
		/// if null or "" this method does nothing.
		/// </summary>
		/// <param name="newFieldString"></param>
		public void ReplaceCurrentFieldWith(string newFieldString)
		{
			if (string.IsNullOrEmpty(newFieldString))
				return;

			FieldBase currentField = _GetSelectedField();

			// Replaces the caret field's full name span and puts the caret right after the new
			// text. For example, with a field at 5 of length 4 and a new string of 7 characters,
			// characters 5 to 8 are removed, the string is inserted at 5, and the caret goes to
			// 12.
			string text = this.Text.Remove(currentField.FullNameStartIndex, currentField.FullNameLength);
			text = text.Insert(currentField.FullNameStartIndex, newFieldString);
			int position = currentField.FullNameStartIndex + newFieldString.Length;

			// Do the replacement
			this._ignoreTextChanges = true;
			this._ignoreSelectionChanges = true;
			this.Text = text; // the count should be correct here
			this.SelectionStart = position;
			this._ignoreTextChanges = false;
			this._ignoreSelectionChanges = false;

			// Update
			_UpdateFields();
			_FormatText();
			_UpdatedCursorPosition(true);
		}

		#endregion Replace current field

		#region Mouse

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			if (!_initialized)
				return;

			bool isOnField = false;
			int charIndex = this.GetCharIndexFromPosition(e.Location);
			if (_detectorResult.GetFieldOnCharIndex(charIndex) != null)
			{
				// GetCharIndexFromPosition returns the last character for points past the end of
				// the text. So over the final character, the pointer counts as off the field once
				// it is right of that character's end.
				isOnField = true;
				// if on the end of the STB
				if (charIndex == this.Text.Length - 1)
					if (e.X >= this.GetPositionFromCharIndex(charIndex + 1).X)
						isOnField = false;
			}

			Cursor newCursor = isOnField ? Cursors.Hand : Cursors.IBeam;
			if (this.Cursor != newCursor)
				this.Cursor = newCursor;
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);

			if (!_initialized)
				return;

			// A click reparses, always drops the current selector, and then lets the field under
			// the caret open a new one.
			_UpdateFields();
			_shapeTextBoxManager.RemoveSelector(this);
			_UpdatedCursorPosition(true);
		}

		#endregion Mouse;

	}
}
