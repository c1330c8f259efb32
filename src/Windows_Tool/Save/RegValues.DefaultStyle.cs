/*
 * Shared static fields for the partial settings class, initialised once per process.
 */
using System.Windows.Forms;
using System;

namespace Windows_Tool.Save
{
    public partial class RegValues
    {
        /// <summary>
        /// Computed once at type initialisation, so a later change in the detected OS is not
        /// reflected.
        /// </summary>
        private static readonly string defaultStyle = Windows.GetInstance.Now == Windows.Release._11 ? "" : Saves.GetInstance.PathStartIsBack() + "Styles\\Plain8.msstyles";
    }
}
