using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Drives the real windows as a user does: answers the modal boxes from a timer, pumps messages
/// until a condition holds, and makes and removes the test's own files.
/// </summary>
public class Ui : IDisposable
{
	public static readonly string Server = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FileServer");
	public readonly string Temp = Path.Combine(Path.GetTempPath(), "filemanage-test-" + Guid.NewGuid().ToString("N"));
	/// <summary>The texts of the boxes answered, in order</summary>
	public readonly List<string> Seen = new List<string>();
	private readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();

	public Ui()
	{
		// As under Application.Run: the workers report back on this thread.
		System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
		Directory.CreateDirectory(Temp);
		Directory.CreateDirectory(Server);
	}

	public void Dispose()
	{
		foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
			form.Dispose();
		foreach (string file in Directory.GetFiles(Server, "ut_*", SearchOption.AllDirectories))
			File.Delete(file);
		Directory.Delete(Temp, true);
	}

	/// <summary>Writes a file into a folder of the service</summary>
	public static string Put(string folder, string name, string text)
	{
		string path = Path.Combine(Directory.CreateDirectory(Path.Combine(Server, folder)).FullName, name);
		File.WriteAllText(path, text);
		return path;
	}

	/// <summary>Answers the modal windows that open next, one action each, in the order they open.</summary>
	public void Answer(params Action<Form>[] actions)
	{
		foreach (Action<Form> action in actions)
			answers.Enqueue(action);
		HashSet<Form> answered = new HashSet<Form>();
		Timer timer = new Timer { Interval = 100 };
		timer.Tick += delegate
		{
			Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
			if (box == null || answers.Count == 0)
				return;
			answered.Add(box);
			FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			Seen.Add(text != null ? (string)text.GetValue(box) : box.Text);
			Action<Form> action = answers.Dequeue();
			if (answers.Count == 0)
				timer.Dispose();
			// Run outside the tick, so that a box the action opens is answered too.
			box.BeginInvoke(action, box);
		};
		timer.Start();
	}

	/// <summary>Waits until every answer is given</summary>
	public void Answered()
	{
		WaitFor(() => answers.Count == 0);
		Application.DoEvents();
	}

	public static void WaitFor(Func<bool> done)
	{
		Stopwatch watch = Stopwatch.StartNew();
		while (!done())
		{
			Assert.True(watch.Elapsed < TimeSpan.FromSeconds(20), "timed out");
			Application.DoEvents();
			System.Threading.Thread.Sleep(10);
		}
	}

	public static IEnumerable<Control> All(Control parent)
	{
		return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
	}

	public static T Find<T>(Control parent, string name) where T : Control
	{
		return (T)All(parent).First(c => c.Name == name);
	}

	public static void Click(Form form, string text)
	{
		All(form).OfType<Button>().First(b => b.Text == text).PerformClick();
	}

	/// <summary>Types a path into a file dialog's name box and presses its button</summary>
	public static Action<Form> Pick(string path, string button)
	{
		return dialog =>
		{
			All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = path;
			Click(dialog, button);
		};
	}

	/// <summary>Chooses a folder in the folder dialog (its tree can't be driven, so the dialog is set through its form)</summary>
	public static Action<Form> Folder(string path)
	{
		return dialog =>
		{
			FolderBrowserDialog owner = (FolderBrowserDialog)dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
			owner.SelectedPath = path;
			dialog.DialogResult = DialogResult.OK;
		};
	}
}
