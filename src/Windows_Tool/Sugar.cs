/*
 * Extension helpers for Windows Forms forms, panels and buttons. They fade a form in or out by
 * stepping its Opacity over short delays, and turn on double buffering for nested panels through
 * reflection. They also paint a two-colour vertical fill behind a form, show one panel while
 * hiding the others tagged "Main2", and check whether a panel has any Toggle turned on. Colours
 * come from the Colors singleton and message text from the Lang singleton.
 */
using System.Linq;
using System.Reflection;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Windows_Tool
{
	public static class Sugar
	{
		/// <summary>
		/// Lowers Opacity by 0.2 about every 7 ms, so a fully opaque form fades out in about five
		/// steps. Being async void, the caller does not wait, and Close runs only after the fade.
		/// </summary>
		public static async void CloseForm(this Form form)
		{
			form.Opacity = 1.0D;

			while (form.Opacity > 0.0D)
			{
				await Task.Delay(7);

				form.Opacity -= 0.2D;
			}
			
			form.Close();
		}

		/// <summary>
		/// Mirror of CloseForm. It starts fully transparent and rises by 0.2 about every 10 ms
		/// until it reaches 1.0.
		/// </summary>
		public static async void OpenForm(this Form form)
		{
			form.Opacity = 0.0D;

			while (form.Opacity < 1.0D)
			{
				await Task.Delay(10);
				
				form.Opacity += 0.2D;
			}

			// Windows repaints the form and its children, raising Invalidated, when full opacity
			// ends the layered style; the texts and colours are set there. Said here for hosts
			// that do not.
			form.Invalidate(true);
		}

		public static void DoubleBufferedPanels(this Form form) => WithChildControls(form);

		/// <summary>
		/// DoubleBuffered is not public on Panel, so it is set by reflection. Recursion reaches
		/// panels nested inside panels, but not panels held by other container types.
		/// </summary>
		internal static void WithChildControls(Control control) => control.Controls.OfType<Panel>().ToList().ForEach(panel =>
		{
			typeof(Panel).InvokeMember
			(
				"DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, panel, new object[] { true }
			);
			
			WithChildControls(panel);
		});
		
		public static void FormPaint(this Form form, float positions)
		{
			form.Paint -= PaintGradient;
			
			form.Paint += PaintGradient;
			
			form.Invalidate();
			
			void PaintGradient(object s, PaintEventArgs e)
			{
				// An empty client area, as when the form is minimized, would make the brush
				// constructor throw.
				if (form.ClientRectangle == Rectangle.Empty) return;

				Color beginColor = Colors.GetInstance.Header;
				
				Color stopColor = Colors.GetInstance.Back;

				// The two Color.Empty values are placeholders. InterpolationColors below replaces
				// them, and the 90 degree angle runs the fill from top to bottom.
				LinearGradientBrush linear = new LinearGradientBrush
				(
					form.ClientRectangle, Color.Empty, Color.Empty, 90F
				);
				
				ColorBlend blend = new ColorBlend();
				
				blend.Colors = new[] { beginColor, beginColor, stopColor, stopColor };
				
				// Repeating positions gives a hard edge instead of a blend. For example, with
				// positions 0.3 the top 30% of the height is the header colour and the rest is the
				// back colour.
				blend.Positions = new[] { 0.0F, positions, positions, 1.0F };

				linear.InterpolationColors = blend;

				e.Graphics.FillRectangle(linear, form.ClientRectangle);

				linear.Dispose();
			}
		}

		public static void PanelSwitch(this Form form, Panel main, Panel activePanel, Label label)
		{
			// Only the form's direct child panels tagged "Main2" are hidden, so the chosen panel
			// is shown alone among them.
			form.Controls.OfType<Panel>().ToList().ForEach(panel =>
			{
				switch (panel.Tag as string)
				{
					case "Main2":
						panel.Visible = false;
						break;
				}
			});
			
			activePanel.Visible = true;

			// Resets every label in main to main's own ForeColor, then marks only the chosen label
			// with the active colour.
			main.Controls.OfType<Label>().ToList().ForEach(lab => lab.ForeColor = main.ForeColor);
			
			label.ForeColor = Colors.GetInstance.Active;
		}
		
		public static bool ToggleChecked(this Panel panel)
		{
			// All is true for an empty sequence, so a panel with no Toggle also shows the message
			// and returns false.
			if (panel.Controls.OfType<Toggle>().All(toggle => !toggle.Checked))
			{
				MessageBox.Show
				(
					Lang.GetInstance.Translate("NothingSelected"), "Windows Tool", MessageBoxButtons.OK, MessageBoxIcon.Information
				);
				
				return false;
			}

			return true;
		}

		public static void Border(this Button button, Color color) => button.FlatAppearance.BorderColor = color;

		/// <summary>
		/// The hover and pressed colours are set to the same value, so the button keeps one colour
		/// under the mouse.
		/// </summary>
		public static void ColorSwitch(this Button button, Color color)
		{
			button.BackColor = color;
			
			button.FlatAppearance.MouseDownBackColor = color;
			button.FlatAppearance.MouseOverBackColor = color;
		}
	}
}
