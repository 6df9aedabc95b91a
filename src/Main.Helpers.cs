/*
 * Gives the partial Main form its static constructor, a one-line subscription refresh, and a long
 * set of internal static forwarding helpers. Each helper takes its inputs as object, casts them to
 * the expected WinForms, string, file-system, StringBuilder or resource type, and makes one
 * framework call. Nothing is stored between calls; any state lives in the controls, collections
 * and builders the caller passes in. Several helpers are meant to chain: a getter returns a
 * collection or enumerator as object, and a later helper casts it back. A wrong runtime type
 * throws InvalidCastException at the cast, before the framework member runs.
 */
namespace FreeVideoToApp
{

using DVDVideoSoft.AppFx;
using DVDVideoSoft.AVConverter;
using DVDVideoSoft.DialogForms;
using DVDVideoSoft.Resources;
using DVDVideoSoft.Utils;
using DVDVideoSoft.VideoUtils;

using System;
using System.IO;
using System.Text;

public sealed partial class Main : DvsMain
{
	/// <summary>
	/// Every method here carries NoInlining, so the JIT keeps each one as a real call with its own
	/// stack frame rather than folding it into the caller. This one passes true as the only
	/// argument to ReadSubscriptionInfo; what that flag selects is decided there.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void RefreshSubscriptionInfo()
	{
		this.ReadSubscriptionInfo(true);
	}

	/// <summary>
	/// Runs once, before the first use of any static member of Main.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	static Main()
	{
		// Comes first so that whatever InitializeRuntime sets up is in place before the string
		// lookup on the next line runs.
		InitializeRuntime();
		// Builds the field by appending the string returned by LHUhhThsJ(7628) to
		// Controller.UI_EN. ConcatStrings treats a null on either side as empty, so a null suffix
		// leaves just the UI_EN value, and the object result is cast back to string.
		iTunesPlaylistEnabled_PN = (string)Main.ConcatStrings(Controller.UI_EN, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7628));
	}

	/// <summary>
	/// Makes one call, m64Xi6WzDHnl7 on f3gXbPaYWXbSSrv4Bx, and returns nothing. The static
	/// constructor calls it first.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void InitializeRuntime()
	{
		MEh24WXtRqpHNYZeD7.f3gXbPaYWXbSSrv4Bx.m64Xi6WzDHnl7();
	}

	/// <summary>
	/// Resolves a runtime type handle to its Type; a handle whose value is null gives null instead
	/// of throwing.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
	{
		return System.Type.GetTypeFromHandle(handle);
	}


	/// <summary>
	/// The JIT cannot inline it, so a caller's test of this result is not a compile-time constant
	/// and both branches stay in the machine code.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool ReturnTrue()
	{
		return true;
	}

	/// <summary>
	/// The false counterpart of ReturnTrue, also kept out of line so callers cannot fold it to a
	/// constant.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool ReturnFalse()
	{
		return false;
	}

	/// <summary>
	/// The form must be a Form and the icon an Icon or null; null leaves the form with the default
	/// icon.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetFormIcon(object form, object icon)
	{
		((System.Windows.Forms.Form)form).Icon = (System.Drawing.Icon)icon;
	}

	/// <summary>
	/// Works for any Control; a null text is stored as an empty string by WinForms.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetControlText(object control, object text)
	{
		((System.Windows.Forms.Control)control).Text = (string)text;
	}

	/// <summary>
	/// Returns the CommonData text boxed as object; callers cast it back to string.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetFailedToLoadPresetsText()
	{
		return CommonData.FailedToLoadPresets;
	}

	/// <summary>
	/// Returns true for both null and "". A non-string object throws InvalidCastException instead
	/// of returning false.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool IsNullOrEmptyString(object value)
	{
		return System.String.IsNullOrEmpty((string)value);
	}

	/// <summary>
	/// Uses the culture-sensitive, case-sensitive EndsWith(string), so "clip.mp4" ends with ".mp4"
	/// but not with ".MP4". A null value throws NullReferenceException and a null suffix
	/// ArgumentNullException.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool StringEndsWith(object value, object suffix)
	{
		return ((string)value).EndsWith((string)suffix);
	}

	/// <summary>
	/// String.Concat treats null as empty, so ("a", null) gives "a" and (null, null) gives ""
	/// rather than throwing.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object ConcatStrings(object first, object second)
	{
		return System.String.Concat((string)first, (string)second);
	}

	/// <summary>
	/// Each call adds another subscription; adding the same handler twice makes it run twice per
	/// change. RemoveComboSelectedIndexChanged undoes one subscription.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddComboSelectedIndexChanged(object comboBox, object handler)
	{
		((System.Windows.Forms.ComboBox)comboBox).SelectedIndexChanged += (System.EventHandler)handler;
	}

	/// <summary>
	/// Returns the live column collection, which GetColumnAt and AddListViewColumns accept.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetListViewColumns(object listView)
	{
		return ((System.Windows.Forms.ListView)listView).Columns;
	}

	/// <summary>
	/// Index is zero-based; a value outside 0 to Count-1 throws ArgumentOutOfRangeException.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetColumnAt(object columns, int index)
	{
		return ((System.Windows.Forms.ListView.ColumnHeaderCollection)columns)[index];
	}

	/// <summary>
	/// The Graphics returned is owned by the caller and holds a device context until disposed, for
	/// example through DisposeObject.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object CreateControlGraphics(object control)
	{
		return ((System.Windows.Forms.Control)control).CreateGraphics();
	}

	/// <summary>
	/// Returns the control's effective font, inherited from its parent when not set on the control
	/// itself.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetControlFont(object control)
	{
		return ((System.Windows.Forms.Control)control).Font;
	}

	/// <summary>
	/// Measures in the units of the given graphics, returning a fractional SizeF; a width such as
	/// 87.4 needs rounding before it fits SetColumnWidth, which takes int.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static System.Drawing.SizeF MeasureText(object graphics, object text, object font)
	{
		return ((System.Drawing.Graphics)graphics).MeasureString((string)text, (System.Drawing.Font)font);
	}

	/// <summary>
	/// Besides plain pixel widths, WinForms treats -1 as fit to the widest item and -2 as fit to
	/// the header text.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetColumnWidth(object column, int width)
	{
		((System.Windows.Forms.ColumnHeader)column).Width = width;
	}

	/// <summary>
	/// Outer width in pixels, borders included.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int GetControlWidth(object control)
	{
		return ((System.Windows.Forms.Control)control).Width;
	}

	/// <summary>
	/// Reads back the stored width; after setting -1 or -2 this returns the computed pixel width.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int GetColumnWidth(object column)
	{
		return ((System.Windows.Forms.ColumnHeader)column).Width;
	}

	/// <summary>
	/// Separators must be a char array. Empty entries are kept, so "a,b,,c" split on ',' gives four
	/// strings, the third empty. A null or empty array splits on white space.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object SplitString(object value, object separators)
	{
		return ((string)value).Split((char[])separators);
	}

	/// <summary>
	/// ToolStripItemCollection derives from ArrangedElementCollection, so this result can be passed
	/// straight to GetArrangedElementsEnumerator.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetToolStripItems(object toolStrip)
	{
		return ((System.Windows.Forms.ToolStrip)toolStrip).Items;
	}

	/// <summary>
	/// The enumerator starts before the first element; EnumeratorMoveNext must return true before
	/// GetEnumeratorCurrent is read.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetArrangedElementsEnumerator(object collection)
	{
		return ((System.Windows.Forms.Layout.ArrangedElementCollection)collection).GetEnumerator();
	}

	/// <summary>
	/// Valid only after MoveNext has returned true; read before that or after the end it is not a
	/// usable value.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetEnumeratorCurrent(object enumerator)
	{
		return ((System.Collections.IEnumerator)enumerator).Current;
	}

	/// <summary>
	/// Name is the design-time identifier, not the displayed text, so comparing it with
	/// StringsEqual finds an item independent of the UI language.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetToolStripItemName(object item)
	{
		return ((System.Windows.Forms.ToolStripItem)item).Name;
	}

	/// <summary>
	/// Uses string ==, an ordinal value comparison; two nulls are equal and a null never equals a
	/// non-null string.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool StringsEqual(object first, object second)
	{
		return (string)first == (string)second;
	}

	/// <summary>
	/// Hiding an item also drops it from the strip's layout, so the remaining items close up.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetToolStripItemVisible(object item, bool visible)
	{
		((System.Windows.Forms.ToolStripItem)item).Visible = visible;
	}

	/// <summary>
	/// Returns false once past the last element. Changing the underlying collection during the walk
	/// makes the next MoveNext throw InvalidOperationException.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool EnumeratorMoveNext(object enumerator)
	{
		return ((System.Collections.IEnumerator)enumerator).MoveNext();
	}

	/// <summary>
	/// Accepts any IDisposable, such as the Graphics from CreateControlGraphics; a null argument
	/// throws NullReferenceException.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void DisposeObject(object disposable)
	{
		((System.IDisposable)disposable).Dispose();
	}

	/// <summary>
	/// The argument must be a List of string; other string collections belong to
	/// GetStringCollectionCount.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int GetStringListCount(object list)
	{
		return ((System.Collections.Generic.List<System.String>)list).Count;
	}

	/// <summary>
	/// Never throws for a bad path; null, empty, malformed or inaccessible paths all give false, as
	/// does a directory.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool FileExists(object path)
	{
		return System.IO.File.Exists((string)path);
	}

	/// <summary>
	/// Returns the whole command line as one unsplit string, program path included, with the
	/// original quoting.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetCommandLine()
	{
		return System.Environment.CommandLine;
	}

	/// <summary>
	/// Only placeholder {0} has a value, so "{0} files" with 3 gives "3 files"; a {1} in the format
	/// throws FormatException.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object FormatString(object format, object argument)
	{
		return System.String.Format((string)format, argument);
	}

	/// <summary>
	/// Returns the live item collection used by the count, index and enumerator helpers that
	/// follow.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetListViewItems(object listView)
	{
		return ((System.Windows.Forms.ListView)listView).Items;
	}

	/// <summary>
	/// Count of all items in the list, selected or not.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int GetListViewItemCount(object items)
	{
		return ((System.Windows.Forms.ListView.ListViewItemCollection)items).Count;
	}

	/// <summary>
	/// Zero-based index into the full item list; out of range throws ArgumentOutOfRangeException.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetListViewItemAt(object items, int index)
	{
		return ((System.Windows.Forms.ListView.ListViewItemCollection)items)[index];
	}

	/// <summary>
	/// Changing selection from code raises the list view's selection events just as a click would.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetListViewItemSelected(object item, bool selected)
	{
		((System.Windows.Forms.ListViewItem)item).Selected = selected;
	}

	/// <summary>
	/// Forwards to LayoutAdjuster.SourceListColWidth; the argument must be a LayoutAdjuster.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AdjustSourceListColWidth(object adjuster)
	{
		((LayoutAdjuster)adjuster).SourceListColWidth();
	}

	/// <summary>
	/// Works for ComboBox and ListBox; -1 means nothing is selected.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int GetSelectedIndex(object listControl)
	{
		return ((System.Windows.Forms.ListControl)listControl).SelectedIndex;
	}

	/// <summary>
	/// Returns an empty string, not null, when the special folder does not exist on this system.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetFolderPath(System.Environment.SpecialFolder folder)
	{
		return System.Environment.GetFolderPath(folder);
	}

	/// <summary>
	/// Shown fires only the first time the form is displayed, after Load.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddFormShown(object form, object handler)
	{
		((System.Windows.Forms.Form)form).Shown += (System.EventHandler)handler;
	}

	/// <summary>
	/// Returns the icon object itself, so it can be handed on to AssignFormIcon or
	/// SetPresetEditorIcon.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetFormIcon(object form)
	{
		return ((System.Windows.Forms.Form)form).Icon;
	}

	/// <summary>
	/// Performs the same assignment as SetFormIcon.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AssignFormIcon(object form, object icon)
	{
		((System.Windows.Forms.Form)form).Icon = (System.Drawing.Icon)icon;
	}

	/// <summary>
	/// The target must implement IPresetEditor; the icon is passed on through SetIcon.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetPresetEditorIcon(object presetEditor, object icon)
	{
		((DVDVideoSoft.PresetEditor.IPresetEditor)presetEditor).SetIcon((System.Drawing.Icon)icon);
	}

	/// <summary>
	/// Returns a live view of the selection that changes as the user selects, so counts and indexes
	/// read from it can shift between calls.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetSelectedListViewItems(object listView)
	{
		return ((System.Windows.Forms.ListView)listView).SelectedItems;
	}

	/// <summary>
	/// Walks the selected items in list order, with the same MoveNext-then-Current rule as the
	/// other enumerators.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetSelectedItemsEnumerator(object selectedItems)
	{
		return ((System.Windows.Forms.ListView.SelectedListViewItemCollection)selectedItems).GetEnumerator();
	}

	/// <summary>
	/// Returns whatever SetListViewItemTag stored, or null if nothing was.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetListViewItemTag(object item)
	{
		return ((System.Windows.Forms.ListViewItem)item).Tag;
	}

	/// <summary>
	/// Returns the userState object given when progress was reported; it is null if none was
	/// passed.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetProgressUserState(object args)
	{
		return ((System.ComponentModel.ProgressChangedEventArgs)args).UserState;
	}

	/// <summary>
	/// True when called from a thread other than the one that created the control's handle;
	/// InvokeOnControl is then needed.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool IsInvokeRequired(object control)
	{
		return ((System.Windows.Forms.Control)control).InvokeRequired;
	}

	/// <summary>
	/// Runs the delegate on the control's UI thread and blocks until it returns; the argument array
	/// must match the delegate's parameters, and an exception in the delegate is rethrown here. The
	/// UI thread has to be pumping messages for the call to complete.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object InvokeOnControl(object control, object method, object arguments)
	{
		return ((System.Windows.Forms.Control)control).Invoke((System.Delegate)method, (object[])arguments);
	}

	/// <summary>
	/// Returns the same builder, so calls can chain; the format may use only {0}.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object AppendFormatOne(object builder, object format, object argument)
	{
		return ((System.Text.StringBuilder)builder).AppendFormat((string)format, argument);
	}

	/// <summary>
	/// True when the operation ended by cancellation rather than by finishing or failing.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool IsCancelled(object args)
	{
		return ((System.ComponentModel.AsyncCompletedEventArgs)args).Cancelled;
	}

	/// <summary>
	/// Another CommonData text, boxed as object.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetFileIsFailedText()
	{
		return CommonData.FileIsFailed;
	}

	/// <summary>
	/// Two-argument form; placeholders {0} and {1} are filled, for example "{0} of {1}" with 2 and
	/// 5 gives "2 of 5".
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object AppendFormatTwo(object builder, object format, object first, object second)
	{
		return ((System.Text.StringBuilder)builder).AppendFormat((string)format, first, second);
	}

	/// <summary>
	/// CommonData's success message, boxed as object.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetConversionCompleteText()
	{
		return CommonData.ConversionCompleteSuccessful;
	}

	/// <summary>
	/// Appends the text unchanged; a null appends nothing. Returns the builder for chaining.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object AppendText(object builder, object text)
	{
		return ((System.Text.StringBuilder)builder).Append((string)text);
	}

	/// <summary>
	/// CommonData's text for a partly processed batch.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetSomeFilesNotProcessedText()
	{
		return CommonData.SomeFilesWereNotProcessed;
	}

	/// <summary>
	/// CommonData's failure message.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetConversionFailedText()
	{
		return CommonData.ConversionFailed;
	}

	/// <summary>
	/// A Forms timer raises Tick on the UI thread; false stops further ticks and true restarts the
	/// interval from zero.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetTimerEnabled(object timer, bool enabled)
	{
		((System.Windows.Forms.Timer)timer).Enabled = enabled;
	}

	/// <summary>
	/// Returns the live item collection consumed by the clear, add, count and index helpers.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetComboItems(object comboBox)
	{
		return ((System.Windows.Forms.ComboBox)comboBox).Items;
	}

	/// <summary>
	/// Clearing the items also clears the current selection, so SelectedIndex becomes -1.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void ClearComboItems(object items)
	{
		((System.Windows.Forms.ComboBox.ObjectCollection)items).Clear();
	}

	/// <summary>
	/// Looks the name up for the current UI culture, falling back to neutral resources; an unknown
	/// name gives null.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetResourceString(object resourceManager, object name)
	{
		return ((System.Resources.ResourceManager)resourceManager).GetString((string)name);
	}

	/// <summary>
	/// Returns the zero-based index of the added item; in a sorted combo this is its sorted
	/// position, not the last index.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int AddComboItem(object items, object item)
	{
		return ((System.Windows.Forms.ComboBox.ObjectCollection)items).Add(item);
	}

	/// <summary>
	/// Number of entries, which also bounds valid values for SetSelectedIndex.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int GetComboItemCount(object items)
	{
		return ((System.Windows.Forms.ComboBox.ObjectCollection)items).Count;
	}

	/// <summary>
	/// -1 clears the selection; any other value outside the item range throws
	/// ArgumentOutOfRangeException. This fires SelectedIndexChanged but not
	/// SelectionChangeCommitted.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetSelectedIndex(object listControl, int index)
	{
		((System.Windows.Forms.ListControl)listControl).SelectedIndex = index;
	}

	/// <summary>
	/// Accepts any ICollection of string, unlike GetStringListCount.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int GetStringCollectionCount(object collection)
	{
		return ((System.Collections.Generic.ICollection<System.String>)collection).Count;
	}

	/// <summary>
	/// Invalidates the control and its children and repaints at once instead of waiting for the
	/// next paint message.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void RefreshControl(object control)
	{
		((System.Windows.Forms.Control)control).Refresh();
	}

	/// <summary>
	/// Uses Equals on the stored items; -1 when no item matches.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int IndexOfComboItem(object items, object item)
	{
		return ((System.Windows.Forms.ComboBox.ObjectCollection)items).IndexOf(item);
	}

	/// <summary>
	/// The name is case-sensitive and must include the full resource prefix; an unknown name gives
	/// null. The caller owns and must dispose the returned stream.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetManifestResourceStream(object assembly, object name)
	{
		return ((System.Reflection.Assembly)assembly).GetManifestResourceStream((string)name);
	}

	/// <summary>
	/// Works on any ButtonBase; null removes the image.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetButtonImage(object button, object image)
	{
		((System.Windows.Forms.ButtonBase)button).Image = (System.Drawing.Image)image;
	}

	/// <summary>
	/// Hiding a control also hides its children, and IsControlVisible then reports false for them.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetControlVisible(object control, bool visible)
	{
		((System.Windows.Forms.Control)control).Visible = visible;
	}

	/// <summary>
	/// Filter text is pairs of label and pattern split by '|', such as "Video|*.mp4;*.avi|All|*.*";
	/// an odd number of parts throws ArgumentException.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetDialogFilter(object dialog, object filter)
	{
		((System.Windows.Forms.FileDialog)dialog).Filter = (string)filter;
	}

	/// <summary>
	/// Returns the stored filter string as set, not a parsed form.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetDialogFilter(object dialog)
	{
		return ((System.Windows.Forms.FileDialog)dialog).Filter;
	}

	/// <summary>
	/// Removes one matching subscription; removing a handler that was never added does nothing.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void RemoveComboSelectedIndexChanged(object comboBox, object handler)
	{
		((System.Windows.Forms.ComboBox)comboBox).SelectedIndexChanged -= (System.EventHandler)handler;
	}

	/// <summary>
	/// Reports false for a control whose parent is hidden, even when its own flag was set true.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool IsControlVisible(object control)
	{
		return ((System.Windows.Forms.Control)control).Visible;
	}

	/// <summary>
	/// Uses the overload without overwrite, so an existing destination throws IOException.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void CopyFile(object source, object destination)
	{
		System.IO.File.Copy((string)source, (string)destination);
	}

	/// <summary>
	/// Joins all elements with no separator; null elements count as empty.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object ConcatStringArray(object values)
	{
		return System.String.Concat((string[])values);
	}

	/// <summary>
	/// "C:\\a\\b.mp4" gives "C:\\a"; a root path such as "C:\\" gives null.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetDirectoryName(object path)
	{
		return System.IO.Path.GetDirectoryName((string)path);
	}

	/// <summary>
	/// Strips only the last extension, so "b.tar.gz" gives "b.tar".
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetFileNameWithoutExtension(object path)
	{
		return System.IO.Path.GetFileNameWithoutExtension((string)path);
	}

	/// <summary>
	/// Includes the dot, ".mp4"; a name without an extension gives "".
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetExtension(object path)
	{
		return System.IO.Path.GetExtension((string)path);
	}

	/// <summary>
	/// Fails with IOException if the destination already exists; across volumes the file is copied
	/// and then the source deleted.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void MoveFile(object source, object destination)
	{
		System.IO.File.Move((string)source, (string)destination);
	}

	/// <summary>
	/// Returns the live selected-index collection used by the two helpers below.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetSelectedIndices(object listView)
	{
		return ((System.Windows.Forms.ListView)listView).SelectedIndices;
	}

	/// <summary>
	/// Number of selected rows; 0 when nothing is selected.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int GetSelectedIndexCount(object indices)
	{
		return ((System.Windows.Forms.ListView.SelectedIndexCollection)indices).Count;
	}

	/// <summary>
	/// Disabling a container disables its children as well.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetControlEnabled(object control, bool enabled)
	{
		((System.Windows.Forms.Control)control).Enabled = enabled;
	}

	/// <summary>
	/// False also when a parent is disabled.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool IsControlEnabled(object control)
	{
		return ((System.Windows.Forms.Control)control).Enabled;
	}

	/// <summary>
	/// Same count as GetSelectedIndexCount, read from the item collection instead of the index
	/// collection.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int GetSelectedItemCount(object selectedItems)
	{
		return ((System.Windows.Forms.ListView.SelectedListViewItemCollection)selectedItems).Count;
	}

	/// <summary>
	/// Yields the selected row indexes as boxed ints in ascending order.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetSelectedIndicesEnumerator(object indices)
	{
		return ((System.Windows.Forms.ListView.SelectedIndexCollection)indices).GetEnumerator();
	}

	/// <summary>
	/// For a form this is the caption; for other controls the displayed text.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetControlText(object control)
	{
		return ((System.Windows.Forms.Control)control).Text;
	}

	/// <summary>
	/// Must be balanced by a ResumeControlLayout call or layout stays suspended.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SuspendControlLayout(object control)
	{
		((System.Windows.Forms.Control)control).SuspendLayout();
	}

	/// <summary>
	/// Resumes and applies any pending layout immediately.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void ResumeControlLayout(object control)
	{
		((System.Windows.Forms.Control)control).ResumeLayout();
	}

	/// <summary>
	/// Forwards to LayoutAdjuster.ResizeCombos with the given mode flag.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void ResizeLayoutCombos(object adjuster, bool thumbnailsMode)
	{
		((LayoutAdjuster)adjuster).ResizeCombos(thumbnailsMode);
	}

	/// <summary>
	/// CommonData's progress text, boxed as object.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetConversionProgressText()
	{
		return CommonData.ConversionProgress;
	}

	/// <summary>
	/// Forwards the theme flag to LayoutAdjuster.DoThemeDependentStuff.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void DoThemeDependentLayout(object adjuster, bool useVistaTheme)
	{
		((LayoutAdjuster)adjuster).DoThemeDependentStuff(useVistaTheme);
	}

	/// <summary>
	/// Border change for a ListView; TextBoxBase has its own border setter below.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetListViewBorderStyle(object listView, System.Windows.Forms.BorderStyle style)
	{
		((System.Windows.Forms.ListView)listView).BorderStyle = style;
	}

	/// <summary>
	/// Applies to TextBox and RichTextBox, both of which derive from TextBoxBase.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetTextBoxBorderStyle(object textBox, System.Windows.Forms.BorderStyle style)
	{
		((System.Windows.Forms.TextBoxBase)textBox).BorderStyle = style;
	}

	/// <summary>
	/// The item object itself, or null when nothing is selected.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetComboSelectedItem(object comboBox)
	{
		return ((System.Windows.Forms.ComboBox)comboBox).SelectedItem;
	}

	/// <summary>
	/// A rooted second part wins: ("C:\\out", "D:\\x.mp4") gives "D:\\x.mp4". A null argument
	/// throws ArgumentNullException.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object CombinePaths(object first, object second)
	{
		return System.IO.Path.Combine((string)first, (string)second);
	}

	/// <summary>
	/// Walks every item in list order, selected or not.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetListViewItemsEnumerator(object items)
	{
		return ((System.Windows.Forms.ListView.ListViewItemCollection)items).GetEnumerator();
	}

	/// <summary>
	/// Text of the first column; later columns are subitems.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetListViewItemText(object item)
	{
		return ((System.Windows.Forms.ListViewItem)item).Text;
	}

	/// <summary>
	/// Culture-sensitive; negative, zero or positive for less, equal or greater. Null sorts before
	/// any string, and with ignoreCase "ABC" and "abc" compare as 0.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int CompareStrings(object first, object second, bool ignoreCase)
	{
		return System.String.Compare((string)first, (string)second, ignoreCase);
	}

	/// <summary>
	/// Returns only the top-level message, not inner exceptions or the stack trace.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetExceptionMessage(object exception)
	{
		return ((System.Exception)exception).Message;
	}

	/// <summary>
	/// Math.Pow, for example Power(2, 10) gives 1024.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static double Power(double value, double exponent)
	{
		return System.Math.Pow(value, exponent);
	}

	/// <summary>
	/// start + length must not run past the end, otherwise ArgumentOutOfRangeException;
	/// ("movie.mp4", 0, 5) gives "movie".
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object Substring(object value, int start, int length)
	{
		return ((string)value).Substring(start, length);
	}

	/// <summary>
	/// Size in bytes; throws FileNotFoundException when the file does not exist.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static long GetFileLength(object fileInfo)
	{
		return ((System.IO.FileInfo)fileInfo).Length;
	}
	
	/// <summary>
	/// Three-argument form filling {0}, {1} and {2}; returns the builder.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object AppendFormatThree(object builder, object format, object first, object second, object third)
	{
		return ((System.Text.StringBuilder)builder).AppendFormat((string)format, first, second, third);
	}
	/// <summary>
	/// Returns the new ListViewItem so its subitems can be filled through GetSubItems and
	/// AddSubItem.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object AddListViewItem(object items, object text)
	{
		return ((System.Windows.Forms.ListView.ListViewItemCollection)items).Add((string)text);
	}

	/// <summary>
	/// Subitem 0 is the item's own text, so the first added subitem lands in column 1.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetSubItems(object item)
	{
		return ((System.Windows.Forms.ListViewItem)item).SubItems;
	}

	/// <summary>
	/// Returns the new subitem; each call fills the next column.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object AddSubItem(object subItems, object text)
	{
		return ((System.Windows.Forms.ListViewItem.ListViewSubItemCollection)subItems).Add((string)text);
	}

	/// <summary>
	/// Count of any ICollection of BasicTrackInfo.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int GetTrackInfoCount(object tracks)
	{
		return ((System.Collections.Generic.ICollection<DVDVideoSoft.Utils.TrackSet.BasicTrackInfo>)tracks).Count;
	}

	/// <summary>
	/// Empties the list in place; every holder of the same list sees it empty.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void ClearIntList(object list)
	{
		((System.Collections.Generic.List<System.Int32>)list).Clear();
	}

	/// <summary>
	/// Any object can be stored; GetListViewItemTag returns it unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetListViewItemTag(object item, object tag)
	{
		((System.Windows.Forms.ListViewItem)item).Tag = tag;
	}

	/// <summary>
	/// Position within the owning list; -1 when the item is not in a list view.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static int GetListViewItemIndex(object item)
	{
		return ((System.Windows.Forms.ListViewItem)item).Index;
	}

	/// <summary>
	/// Index counts within the selection only, so 0 is the first selected row, not row 0.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetSelectedItemAt(object selectedItems, int index)
	{
		return ((System.Windows.Forms.ListView.SelectedListViewItemCollection)selectedItems)[index];
	}

	/// <summary>
	/// Only OpenFileDialog has Multiselect; a SaveFileDialog throws InvalidCastException here.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetDialogMultiselect(object dialog, bool value)
	{
		((System.Windows.Forms.OpenFileDialog)dialog).Multiselect = value;
	}

	/// <summary>
	/// True puts the process's current directory back after the dialog closes.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetDialogRestoreDirectory(object dialog, bool value)
	{
		((System.Windows.Forms.FileDialog)dialog).RestoreDirectory = value;
	}

	/// <summary>
	/// Appends the items in array order; an item already in another strip is moved.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddToolStripItems(object items, object range)
	{
		((System.Windows.Forms.ToolStripItemCollection)items).AddRange((System.Windows.Forms.ToolStripItem[])range);
	}

	/// <summary>
	/// Sets the identifier, not the displayed text.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetControlName(object control, object name)
	{
		((System.Windows.Forms.Control)control).Name = (string)name;
	}

	/// <summary>
	/// Reads entries keyed by objectName plus property, such as "button1.Text", for the current UI
	/// culture and applies them to the object.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void ApplyComponentResources(object resources, object value, object objectName)
	{
		((System.ComponentModel.ComponentResourceManager)resources).ApplyResources(value, (string)objectName);
	}

	/// <summary>
	/// Handlers may set Cancel to stop the menu from showing.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddMenuOpening(object menu, object handler)
	{
		((System.Windows.Forms.ContextMenuStrip)menu).Opening += (System.ComponentModel.CancelEventHandler)handler;
	}

	/// <summary>
	/// ToolStripItem counterpart of SetControlName.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetToolStripItemName(object item, object name)
	{
		((System.Windows.Forms.ToolStripItem)item).Name = (string)name;
	}

	/// <summary>
	/// Click on a tool strip item, added alongside any existing handlers.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddToolStripItemClick(object item, object handler)
	{
		((System.Windows.Forms.ToolStripItem)item).Click += (System.EventHandler)handler;
	}

	/// <summary>
	/// Extension without the dot, added when the typed name has none.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetDialogDefaultExt(object dialog, object extension)
	{
		((System.Windows.Forms.FileDialog)dialog).DefaultExt = (string)extension;
	}

	/// <summary>
	/// Tick handlers run on the UI thread while the timer is enabled.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddTimerTick(object timer, object handler)
	{
		((System.Windows.Forms.Timer)timer).Tick += (System.EventHandler)handler;
	}

	/// <summary>
	/// A null or empty text removes the control's tooltip.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetControlToolTip(object toolTip, object control, object text)
	{
		((System.Windows.Forms.ToolTip)toolTip).SetToolTip((System.Windows.Forms.Control)control, (string)text);
	}

	/// <summary>
	/// True draws the button with the visual-style background instead of BackColor.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetUseVisualStyleBackColor(object button, bool value)
	{
		((System.Windows.Forms.ButtonBase)button).UseVisualStyleBackColor = value;
	}

	/// <summary>
	/// Click handler for any control, added alongside existing ones.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddControlClick(object control, object handler)
	{
		((System.Windows.Forms.Control)control).Click += (System.EventHandler)handler;
	}

	/// <summary>
	/// Transparent is accepted only by controls that support it; others throw ArgumentException.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetControlBackColor(object control, System.Drawing.Color color)
	{
		((System.Windows.Forms.Control)control).BackColor = color;
	}

	/// <summary>
	/// Color.Transparent, suitable for SetControlBackColor where supported.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static System.Drawing.Color GetTransparentColor()
	{
		return System.Drawing.Color.Transparent;
	}

	/// <summary>
	/// The system window background color, which follows the user's theme.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static System.Drawing.Color GetWindowColor()
	{
		return System.Drawing.SystemColors.Window;
	}

	/// <summary>
	/// The system face color of standard controls.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static System.Drawing.Color GetControlColor()
	{
		return System.Drawing.SystemColors.Control;
	}

	/// <summary>
	/// Owner-draw modes show nothing useful until a DrawItem handler paints the items.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetComboDrawMode(object comboBox, System.Windows.Forms.DrawMode mode)
	{
		((System.Windows.Forms.ComboBox)comboBox).DrawMode = mode;
	}

	/// <summary>
	/// DropDownList limits the combo to its items; DropDown also allows typed text.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetComboDropDownStyle(object comboBox, System.Windows.Forms.ComboBoxStyle style)
	{
		((System.Windows.Forms.ComboBox)comboBox).DropDownStyle = style;
	}

	/// <summary>
	/// Enables the Format event and FormatString for item display.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetComboFormattingEnabled(object comboBox, bool value)
	{
		((System.Windows.Forms.ComboBox)comboBox).FormattingEnabled = value;
	}

	/// <summary>
	/// Size.Empty or a zero dimension means no limit in that direction.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetControlMaximumSize(object control, System.Drawing.Size size)
	{
		((System.Windows.Forms.Control)control).MaximumSize = size;
	}

	/// <summary>
	/// Unlike SelectedIndexChanged, this fires only for user changes, not for SetSelectedIndex from
	/// code.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddComboSelectionChangeCommitted(object comboBox, object handler)
	{
		((System.Windows.Forms.ComboBox)comboBox).SelectionChangeCommitted += (System.EventHandler)handler;
	}

	/// <summary>
	/// Must be true for DragOver and DragDrop to fire on the control.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetControlAllowDrop(object control, bool value)
	{
		((System.Windows.Forms.Control)control).AllowDrop = value;
	}

	/// <summary>
	/// Adds the headers in array order after any existing columns.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddListViewColumns(object columns, object range)
	{
		((System.Windows.Forms.ListView.ColumnHeaderCollection)columns).AddRange((System.Windows.Forms.ColumnHeader[])range);
	}

	/// <summary>
	/// Right-clicking the control then opens this menu; null removes it.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetControlContextMenu(object control, object menu)
	{
		((System.Windows.Forms.Control)control).ContextMenuStrip = (System.Windows.Forms.ContextMenuStrip)menu;
	}

	/// <summary>
	/// Has effect only in Details view.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetListViewFullRowSelect(object listView, bool value)
	{
		((System.Windows.Forms.ListView)listView).FullRowSelect = value;
	}

	/// <summary>
	/// Controls whether column headers show and can be clicked.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetListViewHeaderStyle(object listView, System.Windows.Forms.ColumnHeaderStyle style)
	{
		((System.Windows.Forms.ListView)listView).HeaderStyle = style;
	}

	/// <summary>
	/// False keeps the selection highlighted when the list loses focus.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetListViewHideSelection(object listView, bool value)
	{
		((System.Windows.Forms.ListView)listView).HideSelection = value;
	}

	/// <summary>
	/// False uses the newer state image drawing.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetListViewUseCompatibleStateImageBehavior(object listView, bool value)
	{
		((System.Windows.Forms.ListView)listView).UseCompatibleStateImageBehavior = value;
	}

	/// <summary>
	/// FullRowSelect and column headers apply only in Details.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetListViewView(object listView, System.Windows.Forms.View view)
	{
		((System.Windows.Forms.ListView)listView).View = view;
	}

	/// <summary>
	/// Fires for each selection change, including changes made from code.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddListViewSelectedIndexChanged(object listView, object handler)
	{
		((System.Windows.Forms.ListView)listView).SelectedIndexChanged += (System.EventHandler)handler;
	}

	/// <summary>
	/// Runs when data is dropped; needs AllowDrop set and a DragOver handler that sets an effect.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddControlDragDrop(object control, object handler)
	{
		((System.Windows.Forms.Control)control).DragDrop += (System.Windows.Forms.DragEventHandler)handler;
	}

	/// <summary>
	/// The handler must set Effect to something other than None or the drop is refused.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddControlDragOver(object control, object handler)
	{
		((System.Windows.Forms.Control)control).DragOver += (System.Windows.Forms.DragEventHandler)handler;
	}

	/// <summary>
	/// Fires for every mouse button; the handler checks which one.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddControlMouseDown(object control, object handler)
	{
		((System.Windows.Forms.Control)control).MouseDown += (System.Windows.Forms.MouseEventHandler)handler;
	}

	/// <summary>
	/// Fires for both typed and code-set text.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddControlTextChanged(object control, object handler)
	{
		((System.Windows.Forms.Control)control).TextChanged += (System.EventHandler)handler;
	}

	/// <summary>
	/// Focus returns whether it succeeded; this discards that result.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void FocusControl(object control)
	{
		((System.Windows.Forms.Control)control).Focus();
	}

	/// <summary>
	/// The argument must be a ContainerControl, such as a form or user control.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetAutoScaleMode(object control, System.Windows.Forms.AutoScaleMode mode)
	{
		((System.Windows.Forms.ContainerControl)control).AutoScaleMode = mode;
	}

	/// <summary>
	/// Live child collection, used by AddControl.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetControls(object control)
	{
		return ((System.Windows.Forms.Control)control).Controls;
	}

	/// <summary>
	/// Adding a control that already has a parent moves it here.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddControl(object controls, object control)
	{
		((System.Windows.Forms.Control.ControlCollection)controls).Add((System.Windows.Forms.Control)control);
	}

	/// <summary>
	/// Sets the frame style, for example fixed or sizable.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetFormBorderStyle(object form, System.Windows.Forms.FormBorderStyle style)
	{
		((System.Windows.Forms.Form)form).FormBorderStyle = style;
	}

	/// <summary>
	/// False removes or disables the maximize button.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetFormMaximizeBox(object form, bool value)
	{
		((System.Windows.Forms.Form)form).MaximizeBox = value;
	}

	/// <summary>
	/// Form identifier, not its caption.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetFormName(object form, object name)
	{
		((System.Windows.Forms.Form)form).Name = (string)name;
	}

	/// <summary>
	/// Fires each time the form becomes the active window, not just once.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddFormActivated(object form, object handler)
	{
		((System.Windows.Forms.Form)form).Activated += (System.EventHandler)handler;
	}

	/// <summary>
	/// Load fires once, before the form is first shown and before Shown.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddFormLoad(object form, object handler)
	{
		((System.Windows.Forms.Form)form).Load += (System.EventHandler)handler;
	}

	/// <summary>
	/// False keeps pending layout deferred until the next layout pass or PerformControlLayout.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void ResumeControlLayout(object control, bool performLayout)
	{
		((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
	}

	/// <summary>
	/// Form version of the same resume step.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void ResumeFormLayout(object form, bool performLayout)
	{
		((System.Windows.Forms.Form)form).ResumeLayout(performLayout);
	}

	/// <summary>
	/// Forces a layout pass now, including any deferred by ResumeControlLayout(false).
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void PerformControlLayout(object control)
	{
		((System.Windows.Forms.Control)control).PerformLayout();
	}
}
}
