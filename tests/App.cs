/*
 * Starts the program once for all tests, the way the README starts it: the sample databases made
 * afresh, a settings file, the cash-desk stand-in, frmMainForm on a UI thread of its own and the
 * login answered. Modal forms and message boxes are answered, in order, by the answers that a test
 * queues with Expect before it acts; a dialog that no answer fits is closed after a while and
 * reported, so no test hangs on one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using GallaRex;
using Xunit;

[CollectionDefinition("App")]
public class AppCollection : ICollectionFixture<App> { }

public sealed class App : IDisposable
{
	const string DataFolder = "/var/lib/firebird/3.0/data";
	const string CashDeskPort = "9310";
	const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
	static readonly string Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));

	public frmMainForm Main;
	public readonly List<string> Messages = new List<string>();
	readonly List<string> Unexpected = new List<string>();
	readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> Answers = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
	readonly List<string> CashDeskLines = new List<string>();
	Process CashDesk;
	Form Waiting, Pending;
	DateTime WaitingSince;

	public App()
	{
		Process Create = Process.Start(new ProcessStartInfo("bash", Path.Combine(Repo, "db/create.sh") + " " + DataFolder) { UseShellExecute = false });
		Create.WaitForExit();
		if (Create.ExitCode != 0)
			throw new InvalidOperationException("db/create.sh could not make the sample databases");
		CashDesk = Process.Start(new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CashDesk.exe") + " " + CashDeskPort) { UseShellExecute = false, RedirectStandardOutput = true });
		CashDesk.OutputDataReceived += (s, e) => { if (e.Data != null) lock (CashDeskLines) CashDeskLines.Add(e.Data); };
		CashDesk.BeginOutputReadLine();
		Wait(() => CashDeskLines.Count > 0, "the cash-desk stand-in did not start");
		File.WriteAllLines(global.SettingsFile, new[] { "ServerIP=127.0.0.1", "PremiumPath=" + DataFolder + "/restaurant", "DefaultFirm=001",
			"DefaultWorksYear=2026", "TCPPort=" + CashDeskPort, "UserName=", "Pass=", "IsAutoLogin=False", "DepotCode=D01",
			"CashMachineIP=127.0.0.1", "ProductListKind=0", "PrintKind=0" });
		Expect<frmUserLogin>(f => { Set(f, "txtUserCode", "GARSON1"); Set(f, "txtPassword", "1234"); Click(f, "button1"); });
		Thread UiThread = new Thread(() =>
		{
			System.Windows.Forms.Timer Answerer = new System.Windows.Forms.Timer { Interval = 50 };
			Answerer.Tick += Answer;
			Answerer.Start();
			Main = new frmMainForm();
			Application.Run(Main);
		});
		UiThread.SetApartmentState(ApartmentState.STA);
		UiThread.IsBackground = true;
		UiThread.Start();
		Wait(() => Main != null && Main.IsHandleCreated && Run(() => Get<ListView>(Main, "lstTableList").Items.Count) > 0, "the table list was not shown");
		Done();
	}

	public void Dispose()
	{
		CashDesk.Kill();
	}

	/// <summary>Queues an answer for the next dialog of type T.</summary>
	public void Expect<T>(Action<T> Action) where T : Form
	{
		lock (Answers) Answers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => Action((T)f)));
	}

	/// <summary>Queues an answer for the next message box: its text is recorded in Messages.</summary>
	public void ExpectMessage(DialogResult Result = DialogResult.OK)
	{
		lock (Answers) Answers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f.GetType().Name == "MessageBoxForm", f => f.DialogResult = Result));
	}

	void Answer(object sender, EventArgs e)
	{
		if (Pending != null)
			return;
		Form Top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != Main && f.Visible && !(f is frmSplash));
		if (Top == null)
			return;
		KeyValuePair<Func<Form, bool>, Action<Form>> Found;
		lock (Answers)
		{
			Found = Answers.FirstOrDefault(a => a.Key(Top));
			if (Found.Key != null)
				Answers.Remove(Found);
		}
		if (Found.Key == null)
		{
			if (Waiting != Top) { Waiting = Top; WaitingSince = DateTime.Now; }
			else if (DateTime.Now - WaitingSince > TimeSpan.FromSeconds(10))
			{
				Unexpected.Add(Top.GetType().Name + " " + MessageText(Top));
				Top.DialogResult = DialogResult.Cancel;
				Top.Close();
			}
			return;
		}
		if (Top.GetType().Name == "MessageBoxForm")
			Messages.Add(MessageText(Top));
		// Run outside the timer's tick, so that the timer goes on answering the dialogs that the
		// answer itself opens.
		Pending = Top;
		Top.BeginInvoke((MethodInvoker)(() =>
		{
			Pending = null;
			try { Found.Value(Top); }
			catch (Exception ex) { Unexpected.Add(Top.GetType().Name + ": " + (ex.InnerException ?? ex).Message); }
		}));
	}

	static string MessageText(Form f)
	{
		FieldInfo Text = f.GetType().GetField("msgbox_text", Any);
		return Text == null ? f.Text : (string)Text.GetValue(f);
	}

	/// <summary>Runs an action on the UI thread, as a user's tap would, and waits for it.</summary>
	public void Run(Action Action)
	{
		Run(() => { Action(); return 0; });
	}

	public T Run<T>(Func<T> Func)
	{
		T Result = default(T);
		Exception Error = null;
		Main.Invoke((MethodInvoker)(() => { try { Result = Func(); } catch (Exception ex) { Error = ex; } }));
		if (Error != null)
			throw new Exception("On the UI thread: " + Error.Message, Error);
		return Result;
	}

	/// <summary>Checks that every queued answer was used and no dialog came unasked; clears both.</summary>
	public void Done()
	{
		List<string> Left;
		lock (Answers) { Left = Answers.Select(a => "unanswered").ToList(); Answers.Clear(); }
		Left.AddRange(Unexpected);
		Unexpected.Clear();
		Assert.Empty(Left);
	}

	public string LastMessage()
	{
		return Messages.LastOrDefault();
	}

	/// <summary>Waits for a line from the cash-desk stand-in.</summary>
	public void AssertCashDesk(string Line)
	{
		Wait(() => { lock (CashDeskLines) return CashDeskLines.Contains(Line); }, "the cash desk did not get " + Line);
	}

	public bool CashDeskGot(string Line)
	{
		Thread.Sleep(300);
		lock (CashDeskLines) return CashDeskLines.Contains(Line);
	}

	static void Wait(Func<bool> Condition, string Failure)
	{
		for (DateTime End = DateTime.Now.AddSeconds(60); !Condition(); Thread.Sleep(100))
			if (DateTime.Now > End)
				throw new TimeoutException(Failure);
	}

	public static T Get<T>(object Owner, string Field)
	{
		return (T)Owner.GetType().GetField(Field, Any).GetValue(Owner);
	}

	public static object Call(object Owner, string Method, params object[] Args)
	{
		return Owner.GetType().GetMethod(Method, Any).Invoke(Owner, Args);
	}

	public static void Set(Form Owner, string Field, string Text)
	{
		Get<Control>(Owner, Field).Text = Text;
	}

	/// <summary>Taps a button, or any control, through the handlers that the form attached to it.</summary>
	public static void Click(object Owner, string Field)
	{
		Raise(Get<Control>(Owner, Field), "OnClick", EventArgs.Empty);
	}

	/// <summary>Raises an event of a control, as Windows Forms does, through its On... method.</summary>
	public static void Raise(Control Control, string OnEvent, EventArgs Args)
	{
		Control.GetType().GetMethod(OnEvent, Any, null, new[] { Args.GetType() }, null).Invoke(Control, new object[] { Args });
	}

	/// <summary>A key typed into a control; true when the control let it through.</summary>
	public static bool Type(Control Control, char Key)
	{
		KeyPressEventArgs Args = new KeyPressEventArgs(Key);
		Raise(Control, "OnKeyPress", Args);
		return !Args.Handled;
	}

	/// <summary>Taps a table in the main form's table list.</summary>
	public void Tap(string Table)
	{
		Run(() =>
		{
			ListView Tables = Get<ListView>(Main, "lstTableList");
			Tables.SelectedItems.Clear();
			Tables.Items.Cast<ListViewItem>().First(i => i.Text == Table).Selected = true;
			Raise(Tables, "OnItemActivate", EventArgs.Empty);
		});
	}

	/// <summary>Opens a closed table with a guest count of 2 and shows its empty bill.</summary>
	public void OpenTable(string Table)
	{
		Expect<frmOpenTableStartup>(f => { f.txtPersonCount.Text = "2"; Click(f, "button2"); });
		Tap(Table);
		Done();
	}

	public ListViewItem TableItem(string Table)
	{
		return Run(() => Get<ListView>(Main, "lstTableList").Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text == Table));
	}

	public string LabelText(string Field)
	{
		return Run(() => Get<Control>(Main, Field).Text);
	}

	public static object Scalar(string Sql, params object[] Args)
	{
		using (FbConnection Connection = new FbConnection("User=SYSDBA;Password=masterkey;Database=127.0.0.1:" + DataFolder + "/restaurant\\001\\2026\\ISYS.FDB;Charset=WIN1254;Pooling=false"))
		{
			Connection.Open();
			FbCommand Command = new FbCommand(Sql, Connection);
			for (int i = 0; i < Args.Length; i++)
				Command.Parameters.AddWithValue("@p" + i, Args[i]);
			return Command.ExecuteScalar();
		}
	}
}
