using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CB_Folder.Tests
{
	/// <summary>
	/// Drives modal windows: the action runs on the next form that opens, from inside the
	/// message loop of its ShowDialog, as a user's click would.
	/// </summary>
	internal static class Ui
	{
		internal static void OnNextForm(Action<Form> act)
		{
			var known = new HashSet<Form>();
			foreach (Form f in Application.OpenForms) known.Add(f);
			var timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms)
				{
					if (!known.Contains(f) && f.Visible)
					{
						timer.Stop();
						timer.Dispose();
						act(f);
						return;
					}
				}
			};
			timer.Start();
		}

		/// <summary>A private field of a form, such as one of its controls.</summary>
		internal static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(owner);
		}
	}
}
