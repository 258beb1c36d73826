using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DormeVan.Service;
using DormeVan.WinMain;

namespace Tests
{
	// Each test: its own copy of the seed data, the main window as Program starts it, and a timer that answers
	// the modal forms (message boxes included) as a user would, in the order they open.
	public abstract class TestBase : IDisposable
	{
		protected frmMain main;
		protected List<string> shown = new List<string>();
		private Queue<Func<Form, DialogResult>> answers = new Queue<Func<Form, DialogResult>>();
		private HashSet<Form> answered = new HashSet<Form>();
		private Timer timer = new Timer();
		private string dataFile = Path.Combine(Path.GetTempPath(), "test-" + Guid.NewGuid().ToString("N") + ".xml");

		protected TestBase()
		{
			BackEnd.Open(dataFile);
			main = new frmMain();
			main.Show();
			timer.Interval = 100;
			timer.Tick += delegate { AnswerModal(); };
			timer.Start();
		}

		// Queues what the user does in the next modal forms: each gets the form and returns the button pressed.
		protected void Answer(params Func<Form, DialogResult>[] actions)
		{
			foreach(Func<Form, DialogResult> action in actions)
				answers.Enqueue(action);
		}

		protected static Func<Form, DialogResult> Press(DialogResult result)
		{
			return delegate { return result; };
		}

		private void AnswerModal()
		{
			foreach(Form f in new List<Form>(ToList(Application.OpenForms)))
			{
				if(!f.Modal || !f.Visible || answered.Contains(f))
					continue;
				answered.Add(f);
				FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				shown.Add(text != null ? (string)text.GetValue(f) : f.Text);
				f.DialogResult = answers.Count > 0 ? answers.Dequeue()(f) : DialogResult.Cancel;
			}
		}

		private static IEnumerable<Form> ToList(FormCollection forms)
		{
			foreach(Form f in forms)
				yield return f;
		}

		protected static T Get<T>(object owner, string field)
		{
			return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
		}

		// Runs a form's handler as its control's event would.
		protected static void Raise(object form, string handler, EventArgs e = null)
		{
			form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, e ?? EventArgs.Empty });
		}

		public void Dispose()
		{
			timer.Stop();
			main.Close();
			main.Dispose();
			File.Delete(dataFile);
		}
	}
}
