using System.Collections.Generic;

// Kept in its own namespace: Saves.cs imports it inside `namespace Windows_Tool.Save`, so `Save`
// binds to the class below (not to the namespace) and `System` binds to the section class
// (declared in Windows_Tool.Save it would hide the System namespace in every Save file).
// Inside this namespace write global::System... for the System namespace.
namespace Windows_Tool.Save.Saved
{
    /// <summary>
    /// The whole backup, serialised with JavaScriptSerializer into Backup.wt (Saves.WriteFile /
    /// ReadFile). A section left out of the export is null.
    /// </summary>
    public class Save
    {
        public Desktop Desktop { get; set; }
        public TaskBar TaskBar { get; set; }
        public Personalization Personalization { get; set; }
        public Start Start { get; set; }
        public Explorer Explorer { get; set; }
        public System System { get; set; }
        public Sandboxie Sandboxie { get; set; }
        public SoundPad SoundPad { get; set; }
        public UbisoftGames UbisoftGames { get; set; }
        public Steam Steam { get; set; }
        public BattleNet BattleNet { get; set; }
        public OriginGames OriginGames { get; set; }
    }

    /// <summary>
    /// The System section of the backup (system settings held in the registry).
    /// </summary>
    public class System
    {
        public List<Reg> ListRegs { get; set; }
    }
}
