using System;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Drawing;
using DVDVideoSoft.Presets;
using DVDVideoSoft.DialogForms;
using DVDVideoSoft.AppFx;
using DVDVideoSoft.AppFx.Presets;
using DVDVideoSoft.AppFx.Dialogs;
using DVDVideoSoft.AppFx.Utils;
using DVDVideoSoft.AVConverter;
using DVDVideoSoft.Controls;

namespace FreeVideoToApp
{
    public sealed partial class Main : DvsMain
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Z2Vh6eH7Dj()
		{
			// Components built on this container (the context menu, both timers, the tooltip) are
			// disposed along with it. Controls are not added to it; they are owned through the
			// form's control collection instead.
			this.naMhaDrgVH = new System.ComponentModel.Container();
			// Resources keyed to this form are applied to each component below, so a renamed field
			// must keep its resource keys in step or it loses its stored layout and text.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
			this.GLthA5hY4j = new System.Windows.Forms.FolderBrowserDialog();
			this.YWvhyKiSwh = new System.Windows.Forms.OpenFileDialog();
			// Every component is created before any is configured, because the menu's item list,
			// the list view's columns and the tooltip assignments refer to objects built further
			// down.
			this.eQUsrGMmdq = new System.Windows.Forms.ContextMenuStrip(this.naMhaDrgVH);
			this.v = new System.Windows.Forms.ToolStripMenuItem();
			this.ubbsLRsnkC = new System.Windows.Forms.ToolStripSeparator();
			this.rr4sH7UTPt = new System.Windows.Forms.ToolStripMenuItem();
			this.EuusYQNfOO = new System.Windows.Forms.ToolStripMenuItem();
			this.lKHsd4X2YU = new System.Windows.Forms.ToolStripMenuItem();
			this.JF0s3akFly = new System.Windows.Forms.ToolStripSeparator();
			this.ln4s71kl2Q = new System.Windows.Forms.ToolStripMenuItem();
			this.JXCsPaHbgj = new System.Windows.Forms.ToolStripSeparator();
			this.aiFsRJY9lp = new System.Windows.Forms.ToolStripMenuItem();
			this.KVUs6isEfO = new System.Windows.Forms.ToolStripMenuItem();
			this.Ma1sEeoegI = new System.Windows.Forms.ToolStripSeparator();
			this.w = new System.Windows.Forms.ToolStripMenuItem();
			this.BImsTQ8SYH = new System.Windows.Forms.ToolStripSeparator();
			this.OCtsu7AOo3 = new System.Windows.Forms.ToolStripMenuItem();
			this.q4hsiMMScD = new System.Windows.Forms.ToolStripMenuItem();
			this.H6csxrwnCC = new System.Windows.Forms.ToolStripMenuItem();
			this.nQpsBEs4I5 = new System.Windows.Forms.SaveFileDialog();
			this.MkPs2QqrNp = new System.Windows.Forms.OpenFileDialog();
			this.fDCs13ciud = new System.Windows.Forms.Timer(this.naMhaDrgVH);
			this.RMPsbrcHjX = new System.Windows.Forms.ToolTip(this.naMhaDrgVH);
			this.O9JsSy1bnf = new System.Windows.Forms.Button();
			this.DBasJumj59 = new System.Windows.Forms.Button();
			this.gicsotoCX5 = new System.Windows.Forms.Button();
			this.r = new System.Windows.Forms.Button();
			this.eT5sOX6W1Q = new System.Windows.Forms.Button();
			this.X1esmPugjc = new System.Windows.Forms.Timer(this.naMhaDrgVH);
			this.gVFsN8hQ1p = new System.Windows.Forms.Label();
			this.sP3skuL7w1 = new DVDVideoSoft.Controls.DoubleCombo();
			this.YhSsVQRP4M = new System.Windows.Forms.ComboBox();
			this.HOlsWjFBgh = new System.Windows.Forms.Label();
			this.FkyssixWoi = new System.Windows.Forms.Label();
			this.t = new System.Windows.Forms.Button();
			this.s = new DVDVideoSoft.Controls.SkinListView();
			this.jJOhXLCH6m = new System.Windows.Forms.ColumnHeader();
			this.AGshIF0Ts8 = new System.Windows.Forms.ColumnHeader();
			this.aYAhwewZ9O = new System.Windows.Forms.Button();
			this.rluhQSemZF = new System.Windows.Forms.Button();
			this.q = new System.Windows.Forms.Button();
			this.AWyhgPFcun = new System.Windows.Forms.TextBox();
			this.rmYshPawZg = new System.Windows.Forms.Button();
			this.hoZserKmIS = new System.Windows.Forms.Button();
			this.u = new System.Windows.Forms.Label();
			// This call and the next run after every field exists and before any property is set;
			// the closing calls at the end of the method pair with them.
			SuspendControlLayout(this.eQUsrGMmdq);
			SuspendControlLayout(this);
			// 
			// YWvhyKiSwh
			// 
			mNpnPTZZO0EjPjrb8dE(this.YWvhyKiSwh, true);
			rbqw1aZMyF9D9swxN6Q(this.YWvhyKiSwh, true);
			// 
			// eQUsrGMmdq
			// 
			JIaEVCZC0HQjgGCx55d(GetToolStripItems(this.eQUsrGMmdq), new System.Windows.Forms.ToolStripItem[]
			{
				this.v,
				this.ubbsLRsnkC,
				this.rr4sH7UTPt,
				this.EuusYQNfOO,
				this.lKHsd4X2YU,
				this.JF0s3akFly,
				this.ln4s71kl2Q,
				this.JXCsPaHbgj,
				this.aiFsRJY9lp,
				this.KVUs6isEfO,
				this.Ma1sEeoegI,
				this.w,
				this.BImsTQ8SYH,
				this.OCtsu7AOo3,
				this.q4hsiMMScD,
				this.H6csxrwnCC
			});
			mh4OCXZijdN65imZ8Jr(this.eQUsrGMmdq, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4484));
			bg8XgqZdDJv8aQdu50V(resources, this.eQUsrGMmdq, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4520));
			// The handler takes a CancelEventHandler, so it can stop the menu from opening, for
			// example when there is nothing under the cursor.
			wYFdHeZ8W9CYtUoxiel(this.eQUsrGMmdq, new System.ComponentModel.CancelEventHandler(this.ItemsContextMenu_Opening));
			// 
			// v
			// 
			bk(this.v, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4556));
			bg8XgqZdDJv8aQdu50V(resources, this.v, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4592));
			// This menu item and the button set up below share one click handler, so both run the
			// same action. A change to the handler affects both.
			DewosKZaBlXaJDFiOYV(this.v, new System.EventHandler(this.AddFiles_Click));
			// 
			// ubbsLRsnkC
			// 
			bk(this.ubbsLRsnkC, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4628));
			bg8XgqZdDJv8aQdu50V(resources, this.ubbsLRsnkC, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4670));
			// 
			// rr4sH7UTPt
			// 
			bk(this.rr4sH7UTPt, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4712));
			bg8XgqZdDJv8aQdu50V(resources, this.rr4sH7UTPt, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4750));
			DewosKZaBlXaJDFiOYV(this.rr4sH7UTPt, new System.EventHandler(this.ClearList_Click));
			// 
			// EuusYQNfOO
			// 
			bk(this.EuusYQNfOO, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4788));
			bg8XgqZdDJv8aQdu50V(resources, this.EuusYQNfOO, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4820));
			// This handler is shared with a button below.
			DewosKZaBlXaJDFiOYV(this.EuusYQNfOO, new System.EventHandler(this.RemoveSelected_Click));
			// 
			// lKHsd4X2YU
			// 
			bk(this.lKHsd4X2YU, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4852));
			bg8XgqZdDJv8aQdu50V(resources, this.lKHsd4X2YU, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4890));
			DewosKZaBlXaJDFiOYV(this.lKHsd4X2YU, new System.EventHandler(this.FirstAudioTrack_Click));
			// 
			// JF0s3akFly
			// 
			bk(this.JF0s3akFly, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4928));
			bg8XgqZdDJv8aQdu50V(resources, this.JF0s3akFly, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4970));
			// 
			// ln4s71kl2Q
			// 
			bk(this.ln4s71kl2Q, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5012));
			bg8XgqZdDJv8aQdu50V(resources, this.ln4s71kl2Q, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5058));
			// This handler is shared with a button below.
			DewosKZaBlXaJDFiOYV(this.ln4s71kl2Q, new System.EventHandler(this.Tags_Click));
			// 
			// JXCsPaHbgj
			// 
			bk(this.JXCsPaHbgj, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5104));
			bg8XgqZdDJv8aQdu50V(resources, this.JXCsPaHbgj, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5146));
			// 
			// aiFsRJY9lp
			// 
			bk(this.aiFsRJY9lp, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5188));
			bg8XgqZdDJv8aQdu50V(resources, this.aiFsRJY9lp, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5224));
			DewosKZaBlXaJDFiOYV(this.aiFsRJY9lp, new System.EventHandler(this.ExportMenuItem_Click));
			// 
			// KVUs6isEfO
			// 
			bk(this.KVUs6isEfO, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5260));
			bg8XgqZdDJv8aQdu50V(resources, this.KVUs6isEfO, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5314));
			DewosKZaBlXaJDFiOYV(this.KVUs6isEfO, new System.EventHandler(this.BrowseButtonClick));
			// 
			// Ma1sEeoegI
			// 
			bk(this.Ma1sEeoegI, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5368));
			bg8XgqZdDJv8aQdu50V(resources, this.Ma1sEeoegI, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5410));
			// 
			// w
			// 
			bk(this.w, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5452));
			bg8XgqZdDJv8aQdu50V(resources, this.w, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5498));
			DewosKZaBlXaJDFiOYV(this.w, new System.EventHandler(this.PlayAudio_Click));
			// 
			// BImsTQ8SYH
			// 
			bk(this.BImsTQ8SYH, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5544));
			bg8XgqZdDJv8aQdu50V(resources, this.BImsTQ8SYH, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5620));
			// 
			// OCtsu7AOo3
			// 
			bk(this.OCtsu7AOo3, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5696));
			bg8XgqZdDJv8aQdu50V(resources, this.OCtsu7AOo3, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5758));
			DewosKZaBlXaJDFiOYV(this.OCtsu7AOo3, new System.EventHandler(this.SelectAll_Click));
			// 
			// q4hsiMMScD
			// 
			bk(this.q4hsiMMScD, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5820));
			bg8XgqZdDJv8aQdu50V(resources, this.q4hsiMMScD, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5884));
			DewosKZaBlXaJDFiOYV(this.q4hsiMMScD, new System.EventHandler(this.InvertSelection_Click));
			// 
			// H6csxrwnCC
			// 
			bk(this.H6csxrwnCC, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5948));
			bg8XgqZdDJv8aQdu50V(resources, this.H6csxrwnCC, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6012));
			DewosKZaBlXaJDFiOYV(this.H6csxrwnCC, new System.EventHandler(this.OpenFileFolder_Click));
			// 
			// nQpsBEs4I5
			// 
			NwRlYyZRcw5B6iCavgY(this.nQpsBEs4I5, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6076));
			bg8XgqZdDJv8aQdu50V(resources, this.nQpsBEs4I5, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6088));
			// 
			// MkPs2QqrNp
			// 
			bg8XgqZdDJv8aQdu50V(resources, this.MkPs2QqrNp, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6128));
			// 
			// fDCs13ciud
			// 
			G0GSAwZ0Z35djFZXh3r(this.fDCs13ciud, new System.EventHandler(this.UpdateTimer_Tick));
			// 
			// O9JsSy1bnf
			// 
			bg8XgqZdDJv8aQdu50V(resources, this.O9JsSy1bnf, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6168));
			mh4OCXZijdN65imZ8Jr(this.O9JsSy1bnf, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6208));
			// Each button gets its tooltip text from resources through the one shared ToolTip. A
			// new button needs its own entry there to show a hint.
			EYHZ4EZgAUNjrJ0SrN9(this.RMPsbrcHjX, this.O9JsSy1bnf, GetResourceString(resources, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6248)));
			WCJouhZPlXVDgj9Uk2D(this.O9JsSy1bnf, true);
			oL8VuJZc4Iq8j5WVJ84(this.O9JsSy1bnf, new System.EventHandler(this.AddPresetButtonClick));
			// 
			// DBasJumj59
			// 
			bg8XgqZdDJv8aQdu50V(resources, this.DBasJumj59, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6304));
			mh4OCXZijdN65imZ8Jr(this.DBasJumj59, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6332));
			EYHZ4EZgAUNjrJ0SrN9(this.RMPsbrcHjX, this.DBasJumj59, GetResourceString(resources, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6360)));
			WCJouhZPlXVDgj9Uk2D(this.DBasJumj59, true);
			oL8VuJZc4Iq8j5WVJ84(this.DBasJumj59, new System.EventHandler(this.MoveBeforeSelectedItem));
			// 
			// gicsotoCX5
			// 
			bg8XgqZdDJv8aQdu50V(resources, this.gicsotoCX5, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6404));
			mh4OCXZijdN65imZ8Jr(this.gicsotoCX5, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6436));
			EYHZ4EZgAUNjrJ0SrN9(this.RMPsbrcHjX, this.gicsotoCX5, GetResourceString(resources, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6468)));
			WCJouhZPlXVDgj9Uk2D(this.gicsotoCX5, true);
			oL8VuJZc4Iq8j5WVJ84(this.gicsotoCX5, new System.EventHandler(this.MoveDownSelectedItem));
			// 
			// r
			// 
			bg8XgqZdDJv8aQdu50V(resources, this.r, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6516));
			mh4OCXZijdN65imZ8Jr(this.r, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6544));
			EYHZ4EZgAUNjrJ0SrN9(this.RMPsbrcHjX, this.r, GetResourceString(resources, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6572)));
			WCJouhZPlXVDgj9Uk2D(this.r, true);
			oL8VuJZc4Iq8j5WVJ84(this.r, new System.EventHandler(this.Options_Click));
			// 
			// eT5sOX6W1Q
			// 
			bg8XgqZdDJv8aQdu50V(resources, this.eT5sOX6W1Q, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6616));
			mh4OCXZijdN65imZ8Jr(this.eT5sOX6W1Q, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6644));
			EYHZ4EZgAUNjrJ0SrN9(this.RMPsbrcHjX, this.eT5sOX6W1Q, GetResourceString(resources, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6672)));
			WCJouhZPlXVDgj9Uk2D(this.eT5sOX6W1Q, true);
			oL8VuJZc4Iq8j5WVJ84(this.eT5sOX6W1Q, new System.EventHandler(this.OpenOutputFolder_Click));
			// 
			// X1esmPugjc
			// 
			G0GSAwZ0Z35djFZXh3r(this.X1esmPugjc, new System.EventHandler(this.PlayerTimer_Tick));
			// 
			// gVFsN8hQ1p
			// 
			pR9ivnZLtoGchuroKpX(this.gVFsN8hQ1p, hAYxlHZt7YT5VWwvuaS());
			bg8XgqZdDJv8aQdu50V(resources, this.gVFsN8hQ1p, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6716));
			mh4OCXZijdN65imZ8Jr(this.gVFsN8hQ1p, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6746));
			// 
			// sP3skuL7w1
			// 
			Ok9kptZxKINIVY9MFKY(this.sP3skuL7w1, System.Windows.Forms.DrawMode.OwnerDrawVariable);
			DnDbuFZrKicUeSPQmLV(this.sP3skuL7w1, System.Windows.Forms.ComboBoxStyle.DropDownList);
			this.sP3skuL7w1.DynamicItemHeight = true;
			bg8XgqZdDJv8aQdu50V(resources, this.sP3skuL7w1, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6776));
			bl(this.sP3skuL7w1, true);
			// Font sizes are in points. The first line is drawn slightly larger (8.1) than the
			// second (7.9).
			this.sP3skuL7w1.Line1Font = new System.Drawing.Font(j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6802), 8.1F);
			this.sP3skuL7w1.Line2Font = new System.Drawing.Font(j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6818), 7.9F);
			// The height of 0 is given on purpose: in a drop-down list the box height comes from
			// the item height, so only the width of 560 matters here.
			HOhqLnZGR5d2pr2CU95(this.sP3skuL7w1, new System.Drawing.Size(560, 0));
			mh4OCXZijdN65imZ8Jr(this.sP3skuL7w1, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6834));
			// This sets the box height directly. It is not taken from the Size above.
			this.sP3skuL7w1.PreciseHeight = 30;
			// 
			// YhSsVQRP4M
			// 
			DnDbuFZrKicUeSPQmLV(this.YhSsVQRP4M, System.Windows.Forms.ComboBoxStyle.DropDownList);
			bg8XgqZdDJv8aQdu50V(resources, this.YhSsVQRP4M, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6860));
			bl(this.YhSsVQRP4M, true);
			mh4OCXZijdN65imZ8Jr(this.YhSsVQRP4M, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6890));
			// This starts the quality picker with empty text. Its items are filled elsewhere.
			SetControlText(this.YhSsVQRP4M, "");
			ghdanrZ7xy8rEE9fMYd(this.YhSsVQRP4M, new System.EventHandler(this.Category_OnSelectionChanged));
			// 
			// HOlsWjFBgh
			// 
			bg8XgqZdDJv8aQdu50V(resources, this.HOlsWjFBgh, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6920));
			pR9ivnZLtoGchuroKpX(this.HOlsWjFBgh, xqC7xLZNH87hJfB9lEC());
			mh4OCXZijdN65imZ8Jr(this.HOlsWjFBgh, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6950));
			// 
			// FkyssixWoi
			// 
			pR9ivnZLtoGchuroKpX(this.FkyssixWoi, hAYxlHZt7YT5VWwvuaS());
			bg8XgqZdDJv8aQdu50V(resources, this.FkyssixWoi, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6980));
			mh4OCXZijdN65imZ8Jr(this.FkyssixWoi, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7010));
			// 
			// t
			// 
			bg8XgqZdDJv8aQdu50V(resources, this.t, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7040));
			mh4OCXZijdN65imZ8Jr(this.t, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7070));
			WCJouhZPlXVDgj9Uk2D(this.t, true);
			oL8VuJZc4Iq8j5WVJ84(this.t, new System.EventHandler(this.ClearList_Click));
			// 
			// s
			// 
			F7VP7YZlhI3JkgfiGgJ(this.s, true);
			// The two columns are added here, but the header row is hidden below. They only set
			// how item text is split and how wide each part is.
			bm(GetListViewColumns(this.s), new System.Windows.Forms.ColumnHeader[]
			{
				this.jJOhXLCH6m,
				this.AGshIF0Ts8
			});
			// The file list uses the context menu built above as its right-click menu.
			bn(this.s, this.eQUsrGMmdq);
			this.s.DrawBackgroundImage = true;
			ShJEAXZmn2k01iggMsF(this.s, true);
			// The column headers are hidden, so the user cannot click them to sort or resize.
			f5eVfbZTTrxUTIg6Kl2(this.s, System.Windows.Forms.ColumnHeaderStyle.None);
			sfhr47Z9yMbI1lHoT2o(this.s, false);
			bg8XgqZdDJv8aQdu50V(resources, this.s, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7100));
			mh4OCXZijdN65imZ8Jr(this.s, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7124));
			L4SI1SZXYqHaKfwvVr0(this.s, false);
			// Details view is required for the columns to show at all. In the other views only the
			// first column's text is drawn.
			QZwNEGZwJW4kTxZrUrr(this.s, System.Windows.Forms.View.Details);
			q3Z3KOZSr222DdsXEKr(this.s, new System.EventHandler(this.CNxjoyQ9W));
			// One handler decides whether a drag over the list is accepted, and the other takes
			// the dropped files. Both are needed for dropping files to work.
			UAq9MJZJO5WVWgsGLxj(this.s, new System.Windows.Forms.DragEventHandler(this.FilesListViewDragDrop));
			n4YF9EZfPGEWQ1w03hj(this.s, new System.Windows.Forms.DragEventHandler(this.FilesListViewDragOver));
			// This mouse handler is wired apart from the context menu, so clicks on the list can
			// change the selection before the menu's Opening check runs.
			TTXabjZ2kcVH0d0aTye(this.s, new System.Windows.Forms.MouseEventHandler(this.FileList_MouseDown));
			// 
			// jJOhXLCH6m
			// 
			bg8XgqZdDJv8aQdu50V(resources, this.jJOhXLCH6m, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7148));
			// 
			// aYAhwewZ9O
			// 
			bg8XgqZdDJv8aQdu50V(resources, this.aYAhwewZ9O, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7178));
			mh4OCXZijdN65imZ8Jr(this.aYAhwewZ9O, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7206));
			WCJouhZPlXVDgj9Uk2D(this.aYAhwewZ9O, true);
			// This is the same handler as the one on a context menu item.
			oL8VuJZc4Iq8j5WVJ84(this.aYAhwewZ9O, new System.EventHandler(this.RemoveSelected_Click));
			// 
			// rluhQSemZF
			// 
			pR9ivnZLtoGchuroKpX(this.rluhQSemZF, bo());
			bg8XgqZdDJv8aQdu50V(resources, this.rluhQSemZF, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7234));
			mh4OCXZijdN65imZ8Jr(this.rluhQSemZF, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7266));
			WCJouhZPlXVDgj9Uk2D(this.rluhQSemZF, true);
			// This is the same handler as the first context menu item.
			oL8VuJZc4Iq8j5WVJ84(this.rluhQSemZF, new System.EventHandler(this.AddFiles_Click));
			// 
			// q
			// 
			bg8XgqZdDJv8aQdu50V(resources, this.q, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7298));
			mh4OCXZijdN65imZ8Jr(this.q, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7328));
			WCJouhZPlXVDgj9Uk2D(this.q, true);
			oL8VuJZc4Iq8j5WVJ84(this.q, new System.EventHandler(this.Convert_Click));
			// 
			// AWyhgPFcun
			// 
			pR9ivnZLtoGchuroKpX(this.AWyhgPFcun, L1OC99Zj6Fq0xLNKMsp());
			bg8XgqZdDJv8aQdu50V(resources, this.AWyhgPFcun, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7358));
			mh4OCXZijdN65imZ8Jr(this.AWyhgPFcun, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7394));
			bp(this.AWyhgPFcun, new System.EventHandler(this.OutputTextboxTextChanged));
			// 
			// rmYshPawZg
			// 
			bg8XgqZdDJv8aQdu50V(resources, this.rmYshPawZg, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7430));
			mh4OCXZijdN65imZ8Jr(this.rmYshPawZg, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7454));
			WCJouhZPlXVDgj9Uk2D(this.rmYshPawZg, true);
			// This is the same handler as a context menu item.
			oL8VuJZc4Iq8j5WVJ84(this.rmYshPawZg, new System.EventHandler(this.Tags_Click));
			// 
			// hoZserKmIS
			// 
			bg8XgqZdDJv8aQdu50V(resources, this.hoZserKmIS, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7478));
			mh4OCXZijdN65imZ8Jr(this.hoZserKmIS, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7514));
			WCJouhZPlXVDgj9Uk2D(this.hoZserKmIS, true);
			oL8VuJZc4Iq8j5WVJ84(this.hoZserKmIS, new System.EventHandler(this.buttonChange_Click));
			// 
			// u
			// 
			bg8XgqZdDJv8aQdu50V(resources, this.u, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7550));
			pR9ivnZLtoGchuroKpX(this.u, xqC7xLZNH87hJfB9lEC());
			mh4OCXZijdN65imZ8Jr(this.u, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7576));
			// 
			// Main
			// 
			KTJSvkZQ5xib9kU29jo(this, System.Windows.Forms.AutoScaleMode.None);
			bg8XgqZdDJv8aQdu50V(resources, this, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7602));
			// Controls are added in this order, and the order sets the z-order: earlier ones are
			// drawn on top where they overlap. It also sets their place in the control collection.
			bq(DQxeaOZIBR5uDxaWmdW(this), this.gVFsN8hQ1p);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.O9JsSy1bnf);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.sP3skuL7w1);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.DBasJumj59);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.gicsotoCX5);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.YhSsVQRP4M);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.HOlsWjFBgh);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.FkyssixWoi);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.t);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.s);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.aYAhwewZ9O);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.rluhQSemZF);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.q);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.AWyhgPFcun);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.rmYshPawZg);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.r);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.eT5sOX6W1Q);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.hoZserKmIS);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.u);
			// The border is fixed, so the window cannot be resized and the layout above never has
			// to stretch.
			bq8rF0ZYGo5g3frZ5gj(this, System.Windows.Forms.FormBorderStyle.FixedDialog);
			gjsojtZEXb1OUNHOWrT(this, false);
			br(this, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7616));
			// Form-level handlers are attached only after all child controls are added, so the
			// handlers can reach any control.
			FNa4n8ZKokkwOMkbogb(this, new System.EventHandler(this.Main_Activated));
			aAiAoHZ1RKSZ8lTp42p(this, new System.EventHandler(this.Main_Load));
			AddFormShown(this, new System.EventHandler(this.Main_Shown));
			// The closing calls must stay last. They run after every control has been configured
			// and added to the form.
			FgDQC7ZOwpf8af1IbsP(this.eQUsrGMmdq, false);
			F33hyaZoEaRGjQNDneT(this, false);
			WXhZJQZA15LculJcA4F(this);
		}
    }
}
