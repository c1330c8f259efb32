/*
 * Fills one RegValues instance with fixed default registry data, one array per settings group,
 * where every element is a NameValueKind that pairs a value name with its default data and the
 * RegistryValueKind to store it as. The code here makes no registry calls of its own; it only
 * builds data. A few entries are picked from GetInstance.Now compared with Release._11,
 * GetInstance.New10, Saves.NewQTTabBar, RegionInfo.CurrentRegion and defaultStyle, so those must
 * already hold their final values when a RegValues is built. An instance never notices later
 * changes to them. Binary defaults come in three forms: hyphenated hex text, empty byte arrays and
 * null.
 */
using System.Globalization;
using Microsoft.Win32;
using static Windows_Tool.Windows;

namespace Windows_Tool.Save
{
    public partial class RegValues
    {
        /// <summary>
        /// Each field assignment below runs once per construction, top to bottom, and allocates
        /// fresh arrays and records. Two RegValues instances therefore never share an array, and
        /// editing an element through one leaves the other untouched. Every ternary is evaluated
        /// here and only its result is kept, as plain data rather than a rule: an instance built
        /// while GetInstance.Now differs from Release._11 keeps those choices even if Now changes
        /// afterwards.
        /// </summary>
        public RegValues()
        {
            // Five DWord defaults whose value names are braced GUID strings; all are 1 except the
            // fourth, which is 0. The number in the brackets has to equal the count of
            // initializers or the array does not compile, so adding or removing an element here,
            // or in any array below, means changing that number as well.
            NewStartPanel = new NameValueKind[5]
            {
                new NameValueKind
                {
                    // The GUID text is the complete value name, braces included, and is used
                    // unaltered. The third GUID is written in lower case and the others in upper
                    // case; this does not change which value is addressed, because the registry
                    // matches value names without regard to case.
                    Name = "{20D04FE0-3AEA-1069-A2D8-08002B30309D}",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "{5399E694-6CE5-4D6C-8FCE-1D8870FDCBA0}",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "{59031a47-3f72-44a7-89c5-5595fe6b30ee}",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "{645FF040-5081-101B-9F08-00AA002F954E}",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "{F02C1A0D-BE21-4350-88B0-7367FC96EF3C}",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // A one-element group, ThemeChangesDesktopIcons with DWord 1, kept as an array so it
            // has the same shape as every other field set here.
            Themes = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // ThemeChangesDesktopIcons is held as a boxed int, so code that reads Value
                    // back has to unbox it as int. A cast straight to long or uint throws
                    // InvalidCastException, even though the number 1 fits either type. Kind is
                    // only a label carried beside the data. Nothing in this constructor checks
                    // that an int is paired with DWord or a string with String, so an edit has to
                    // keep the two consistent by hand.
                    Name = "ThemeChangesDesktopIcons",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // One String element whose name and data are both empty strings. Unlike CLSID_PC,
            // CLSID_User and CLSID_LAN, its kind is fixed and does not consult GetInstance.Now.
            CLSID = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // An empty value name addresses the key's unnamed default value in the
                    // registry. This element, and the empty-named elements in CLSID_PC, CLSID_User
                    // and CLSID_LAN, therefore target that default slot rather than a named value.
                    // The data is also an empty string, which differs from null: it is a real
                    // String value of length zero, while the null entries later in this
                    // constructor carry no data at all.
                    Name = "",
                    Value = "",
                    Kind = RegistryValueKind.String
                }
            };
            // The data is the text "-109", kept as a string even though it looks like a number, so
            // no parsing or sign handling takes place. The kind is picked once: String when
            // GetInstance.Now differs from Release._11, ExpandString when it equals it. The text
            // holds no %-delimited variable name, so expansion on read leaves it unchanged, and
            // the two choices differ only in the stored value type.
            CLSID_PC = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // The ternary is the whole rule for this element and is evaluated while the
                    // assignment runs. With Now equal to Release._11 the record ends up as
                    // ExpandString with the data "-109"; otherwise it is String with the same
                    // data. The data is a string in both cases, so a reader that casts Value to
                    // string works for either kind. Only code that switches on Kind sees a
                    // difference.
                    Name = "",
                    Value = "-109",
                    Kind = ((Windows.GetInstance.Now != Release._11) ? RegistryValueKind.String : RegistryValueKind.ExpandString)
                }
            };
            // Same shape as CLSID_PC, with the text "-123". Both elements read the same
            // GetInstance.Now test, so inside one instance they always end up with the same kind:
            // both String or both ExpandString.
            CLSID_User = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // Worked case: an instance built while Now differs from Release._11 holds Name
                    // "", Value "-123", Kind String here, and Name "", Value "-109", Kind String
                    // in CLSID_PC. The two elements share the empty name, so if both were written
                    // into one key the later write would replace the earlier one. They can only
                    // coexist when they are written to different keys.
                    Name = "",
                    Value = "-123",
                    Kind = ((Windows.GetInstance.Now != Release._11) ? RegistryValueKind.String : RegistryValueKind.ExpandString)
                }
            };
            // Two named elements, "empty" and "full". Both are always ExpandString with no
            // GetInstance.Now check, unlike the single-element CLSID groups around them. Their
            // data are the strings "-55" and "-54", kept as text.
            CLSID_Trash = new NameValueKind[2]
            {
                new NameValueKind
                {
                    // Unlike the other CLSID groups, these two elements have names, so both can
                    // sit side by side under one key. They come in the order empty, then full. Any
                    // caller that pairs them by position rather than by Name depends on that
                    // order, so it should be kept if elements are added. The leading minus signs
                    // are just characters in the text and take part in no arithmetic.
                    Name = "empty",
                    Value = "-55",
                    Kind = RegistryValueKind.ExpandString
                },
                new NameValueKind
                {
                    Name = "full",
                    Value = "-54",
                    Kind = RegistryValueKind.ExpandString
                }
            };
            // The third user of the String-or-ExpandString switch, here with the text "-25". Each
            // of these ternaries is written out on its own, so changing the rule for one group
            // means repeating the edit in CLSID_PC and CLSID_User to keep them matching.
            CLSID_LAN = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // With Now equal to Release._11 this record is Name "", Value "-25", Kind
                    // ExpandString; otherwise it is String with the same text. The test uses !=,
                    // so every value of Now other than Release._11 lands in the String branch, not
                    // just one particular alternative.
                    Name = "",
                    Value = "-25",
                    Kind = ((Windows.GetInstance.Now != Release._11) ? RegistryValueKind.String : RegistryValueKind.ExpandString)
                }
            };
            // Both values are int literals with DWord kind. A DWord is 32 bits, so any replacement
            // for Interval has to stay inside the Int32 range that an int literal allows; 1800000
            // is well within it. Shuffle is the constant 0.
            DesktopSlideshow = new NameValueKind[2]
            {
                new NameValueKind
                {
                    // Interval comes first and Shuffle second in every instance. Both are boxed
                    // ints. A literal above int.MaxValue, 2147483647, would be typed uint or long
                    // by the compiler, and the boxed Value would then no longer be the Int32 that
                    // matches a 32-bit DWord. Keeping the literal inside int range keeps the boxed
                    // type Int32.
                    Name = "Interval",
                    Value = 1800000,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Shuffle",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                }
            };
            // Eighteen DWord elements, only one of them computed. The entry between
            // TaskbarAutoHideInTabletMode and TaskbarAl is 1 when GetInstance.New10 is false and 0
            // when it is true. TaskbarGlomLevel, TaskbarBadges, ShowTaskViewButton,
            // TaskbarSmallIcons, TaskbarAl and TaskbarSd also appear in StartIsBackAdvanced with
            // the same defaults, and TaskbarAutoHideInTabletMode appears again in Tablet2. Each
            // array holds its own record, so a changed default has to be made in every array that
            // lists the name.
            TaskBarAdvanced = new NameValueKind[18]
            {
                new NameValueKind
                {
                    // The elements are not in alphabetical order, so find a setting by its name
                    // rather than by its index. Inserting an element in the middle shifts the
                    // index of every element after it.
                    Name = "TaskbarGlomLevel",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TaskbarBadges",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ShowTaskViewButton",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "MMTaskbarMode",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "MMTaskbarGlomLevel",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TaskbarSizeMove",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "DontUsePowerShellOnWinX",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TaskbarSmallIcons",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "DisablePreviewDesktop",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TaskbarAutoHideInTabletMode",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ShowCortanaButton",
                    Value = ((!Windows.GetInstance.New10) ? 1 : 0),
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TaskbarAl",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TaskbarSn",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TaskbarSd",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TaskbarFlashing",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "MMTaskbarEnabled",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ShowCopilotButton",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ShowSecondsInSystemClock",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                }
            };
            // A single DWord, SystemTrayChevronVisibility, defaulting to 1 whatever the runtime
            // checks return.
            TrayNotify = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // The only element sits at index 0. Adding a second element means raising the
                    // bracketed size to 2 at the same time. Appending after the existing element
                    // keeps index 0 pointing at SystemTrayChevronVisibility, so any access to that
                    // position still finds the same name.
                    Name = "SystemTrayChevronVisibility",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // The only element, ShowSystrayDateTimeValueName = 1, is repeated with the same value
            // as a separate record in StartIsBackAdvanced. Nothing links the two, so they drift
            // apart if only one is edited.
            DataWin11 = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // The value name ends in ValueName, and that suffix is simply part of the
                    // literal string; nothing here strips or rewrites it. The data is the boxed
                    // int 1 with DWord kind. The StartIsBackAdvanced copy matches in both value
                    // and kind, so the two records currently agree on Name, Value and Kind when
                    // compared field by field.
                    Name = "ShowSystrayDateTimeValueName",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // EnableAutoTray as DWord 1, fixed for every instance.
            TaskBarExplorer = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // EnableAutoTray is the only element, and none of GetInstance.Now,
                    // GetInstance.New10 or Saves.NewQTTabBar is consulted. Two instances built
                    // under any conditions therefore hold equal data here, but as distinct
                    // objects. Comparing the two records with == compares references and gives
                    // false. The boxed Values also compare by reference under ==, so Equals is the
                    // way to find them equal.
                    Name = "EnableAutoTray",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // PeopleBand defaults to 0 and CapacityOfPeopleBar to 3; both are constant DWords.
            People = new NameValueKind[2]
            {
                new NameValueKind
                {
                    // PeopleBand comes first and CapacityOfPeopleBar second. The capacity of 3 is
                    // a count held as a DWord int, not as text, so a reader unboxes it as int.
                    // Raising it only needs a different int literal; any value up to int.MaxValue
                    // keeps the boxed type Int32.
                    Name = "PeopleBand",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "CapacityOfPeopleBar",
                    Value = 3,
                    Kind = RegistryValueKind.DWord
                }
            };
            // Both elements default to 1. The first value name is the same word as the field name,
            // and the second adds an Audio suffix.
            ShoulderTap = new NameValueKind[2]
            {
                new NameValueKind
                {
                    // Both names begin with ShoulderTap, but the registry matches the whole name,
                    // so ShoulderTapAudio is a separate value and not part of ShoulderTap.
                    // Changing the first element to 0 leaves the second at its own default of 1
                    // unless it is edited as well.
                    Name = "ShoulderTap",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ShoulderTapAudio",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // SearchboxTaskbarMode is the only element and is chosen once from GetInstance.Now: 1
            // when Now differs from Release._11 and 2 when it equals it. For example, an instance
            // built with Now equal to Release._11 always stores 2 here, even if Now changes later.
            Search = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // Both operands of the ternary are int literals, so the conditional expression
                    // has type int. Value is therefore a boxed Int32 whichever branch runs, and
                    // Kind stays DWord. Only the number depends on GetInstance.Now; the element's
                    // shape never does, so a reader can unbox it as int without first checking
                    // which branch was taken.
                    Name = "SearchboxTaskbarMode",
                    Value = ((Windows.GetInstance.Now != Release._11) ? 1 : 2),
                    Kind = RegistryValueKind.DWord
                }
            };
            // PenWorkspaceButtonDesiredVisibility is a constant 0, unlike the visibility value in
            // TabletTip, which depends on GetInstance.Now.
            PenWorkspace = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // PenWorkspace, TabletTip and Touchpad are three separate one-element arrays
                    // rather than one array of three. Each can be handed to a caller on its own,
                    // and each name ends in DesiredVisibility. Because this value is a literal, an
                    // instance built under either outcome of the Release._11 test produces an
                    // identical record here.
                    Name = "PenWorkspaceButtonDesiredVisibility",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                }
            };
            // TipbandDesiredVisibility is 0 when GetInstance.Now differs from Release._11 and 2 when
            // it equals it. The neighbouring PenWorkspace and Touchpad groups stay 0 in both
            // cases, so only this one of the three changes with Now.
            TabletTip = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // Worked case: with Now equal to Release._11 the record is
                    // TipbandDesiredVisibility = 2; with any other Now it is 0, the same number
                    // that PenWorkspace and Touchpad always hold. Both branches give a boxed int
                    // with DWord kind, so only the number changes between the two cases.
                    Name = "TipbandDesiredVisibility",
                    Value = ((Windows.GetInstance.Now != Release._11) ? 0 : 2),
                    Kind = RegistryValueKind.DWord
                }
            };
            // TouchpadDesiredVisibility is a constant 0.
            Touchpad = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // The name has the same DesiredVisibility suffix as the two groups before it,
                    // but matching is by the full name, so each group addresses its own value. The
                    // 0 is a literal, and no flag feeds into it, so changing this default means
                    // editing this line directly.
                    Name = "TouchpadDesiredVisibility",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                }
            };
            // Ten String elements. Even numeric-looking settings such as iFirstDayOfWeek and
            // iTLZero are stored as the text "0" rather than as DWord. sLongDate is the only
            // computed element. The string form of RegionInfo.CurrentRegion is read once and
            // compared with "UA": any other result, including a culture-style name, picks "dddd, d
            // MMMM yyyy 'г'.", while "UA" picks "d MMMM yyyy' р.'". The other formats and
            // separators are the same for every region, and s1159 and s2359 hold empty strings.
            International = new NameValueKind[10]
            {
                new NameValueKind
                {
                    // The separators agree with the patterns. sDate is "." and sShortDate uses
                    // dots; sTime is ":" and sShortTime and sTimeFormat use colons, so a change to
                    // one should be matched in the other. In these patterns d, dd, M, MM, MMMM,
                    // yyyy, H, mm and ss are the usual date and time fields, and text inside
                    // single quotes is copied literally. As a result, the "UA" sLongDate pattern
                    // has no weekday, while the other begins with dddd.
                    Name = "iFirstDayOfWeek",
                    Value = "0",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "iTLZero",
                    Value = "0",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "sLongDate",
                    Value = ((RegionInfo.CurrentRegion.ToString() != "UA") ? "dddd, d MMMM yyyy 'г'." : "d MMMM yyyy' р.'"),
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "sShortDate",
                    Value = "dd.MM.yyyy",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "sShortTime",
                    Value = "H:mm",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "sTimeFormat",
                    Value = "H:mm:ss",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "sDate",
                    Value = ".",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "s1159",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "s2359",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "sTime",
                    Value = ":",
                    Kind = RegistryValueKind.String
                }
            };
            // The digits inside SubscribedContent-314563Enabled are part of the literal value
            // name, not a computed number. The same naming pattern with other digits appears in
            // ContentDMStart, Notifications and MultiTaskingWin10, each as its own fixed string.
            TaskBarContentDeliveryManager = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // The whole string, hyphen and digits included, is the value name, and it is
                    // never split or parsed. Changing the digits addresses a different value, and
                    // the compiler cannot catch a typo because any string is a valid name. The
                    // data is the boxed int 1 with DWord kind.
                    Name = "SubscribedContent-314563Enabled",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // EnShellFeedsTaskbarViewMode holds a negative int literal. DWord data is 32 bits and
            // this table writes every DWord as an int, so a value with the top bit set appears
            // negative here; the sign only reflects how those 32 bits read as Int32. The four
            // ShellFeeds entries are 0, except ShellFeedsTaskbarOpenOnHover, which is 1.
            Feeds = new NameValueKind[5]
            {
                new NameValueKind
                {
                    // Worked number: -88297834 lies between int.MinValue, -2147483648, and
                    // int.MaxValue, so the literal is an int and the boxed Value is Int32,
                    // matching the DWord kind. The same 32 bits read as unsigned give 4294967296 -
                    // 88297834 = 4206669462. That number exceeds int.MaxValue, so writing it as a
                    // literal would compile as uint and change the boxed type.
                    // EnShellFeedsTaskbarViewMode comes first, ahead of the four ShellFeeds names.
                    Name = "EnShellFeedsTaskbarViewMode",
                    Value = -88297834,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ShellFeedsTaskbarContentUpdateMode",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ShellFeedsTaskbarOpenOnHover",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ShellFeedsTaskbarPreviousViewMode",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ShellFeedsTaskbarViewMode",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                }
            };
            // OpenOnHover and ShowDynamicContent, both DWord 1; no element depends on runtime
            // state.
            DSB = new NameValueKind[2]
            {
                new NameValueKind
                {
                    // OpenOnHover here is a different record from ShellFeedsTaskbarOpenOnHover in
                    // Feeds. The names differ, so each addresses its own value even though both
                    // default to 1. DSB holds only these two elements, OpenOnHover first and
                    // ShowDynamicContent second.
                    Name = "OpenOnHover",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ShowDynamicContent",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // Settings has Binary kind but null data, so this group carries a name and kind with
            // no default bytes. RegistryKey.SetValue throws ArgumentNullException for a null
            // value, so writing this entry through that method needs bytes supplied from
            // elsewhere, or the entry left out.
            StuckRects3 = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // With Value set to null there is nothing boxed, so Value is null rather than
                    // an empty array, and the test Value is byte[] gives false for it. Code that
                    // handles Binary entries has to tell three forms apart: this null case, the
                    // hex text in System and the empty byte array in StartWin11. Each needs
                    // different handling before a write.
                    Name = "Settings",
                    Value = null,
                    Kind = RegistryValueKind.Binary
                }
            };
            // Favorites and FavoritesResolve are both Binary with null data, the same no-default
            // form as StuckRects3. StartPage2 also has a Favorites element, as a separate record.
            Taskband = new NameValueKind[2]
            {
                new NameValueKind
                {
                    // Favorites comes before FavoritesResolve. Both carry only a name and a Binary
                    // kind. A reader that tests Value for null before converting it skips both. A
                    // reader that casts Value to byte[] without a check gets null rather than an
                    // exception, because casting null to a reference type succeeds.
                    Name = "Favorites",
                    Value = null,
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "FavoritesResolve",
                    Value = null,
                    Kind = RegistryValueKind.Binary
                }
            };
            // Six elements of mixed kinds. ImageColor is DWord with null data and SCRNSAVE.EXE is
            // String with null data, so neither has a default. ScreenSaverIsSecure and
            // ScreenSaveTimeOut are numbers kept as the text "0" and "60", while AutoColorization
            // and DelayLockInterval are real DWords. Turning a text entry into a DWord would
            // change the stored value type, not just its data. The dot in SCRNSAVE.EXE is simply
            // part of the value name.
            PanelDesktop2 = new NameValueKind[6]
            {
                new NameValueKind
                {
                    // AutoColorization leads the six elements. The array mixes real ints, numeric
                    // text and nulls, so a reader cannot assume one CLR type per array and has to
                    // inspect each Value. Worked case: ScreenSaveTimeOut holds the string "60", so
                    // (int)Value throws InvalidCastException, while int.Parse((string)Value)
                    // returns 60.
                    Name = "AutoColorization",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "DelayLockInterval",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ImageColor",
                    Value = null,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ScreenSaverIsSecure",
                    Value = "0",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "ScreenSaveTimeOut",
                    Value = "60",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "SCRNSAVE.EXE",
                    Value = null,
                    Kind = RegistryValueKind.String
                }
            };
            // ColorPrevalence as DWord 0. Personalize has its own ColorPrevalence element, also 0;
            // the two records are independent.
            DWM = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // ColorPrevalence is the only element, a boxed int 0 with DWord kind. The same
                    // name also appears in Personalize, so code that looks a setting up across
                    // several arrays by name alone finds two matches. It needs the array as well
                    // as the name to pick one.
                    Name = "ColorPrevalence",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                }
            };
            // Five slideshow DWords: SlideshowOptimizePhotoSelection and SlideshowAutoLock are 1,
            // and the other three are 0, all constant.
            LockScreen = new NameValueKind[5]
            {
                new NameValueKind
                {
                    // SlideshowDuration is a DWord 0 rather than a duration given as text, so it
                    // reads back as an int. The five names share the Slideshow prefix, but each is
                    // matched by its full name. The elements with value 1 come first, so the order
                    // reads 1, 1, 0, 0, 0.
                    Name = "SlideshowOptimizePhotoSelection",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "SlideshowAutoLock",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "SlideshowIncludeCameraRoll",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "SlideshowDuration",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "SlideshowSourceDirectoriesSet",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                }
            };
            // SystemUsesLightTheme is 0 when GetInstance.Now differs from Release._11 and 1 when it
            // equals it, while AppsUseLightTheme is 1 in both cases. The two light-theme flags
            // therefore match only when Now equals Release._11; otherwise the pair is 0 and 1.
            // EnableTransparency is always 1 and ColorPrevalence always 0.
            Personalize = new NameValueKind[4]
            {
                new NameValueKind
                {
                    // EnableTransparency comes first and AppsUseLightTheme last. Worked case: with
                    // Now equal to Release._11 the four Values read 1, 1, 0, 1 in array order;
                    // with any other Now they read 1, 0, 0, 1. Only the second position changes
                    // between the two cases, and Kind stays DWord throughout.
                    Name = "EnableTransparency",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "SystemUsesLightTheme",
                    Value = ((Windows.GetInstance.Now != Release._11) ? 0 : 1),
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ColorPrevalence",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "AppsUseLightTheme",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // All three elements switch on the same GetInstance.Now test, so one instance always
            // gets a consistent set. When Now differs from Release._11 it gets -2656256, the first
            // palette and -6399488; when Now equals Release._11 it gets -2852864, the second palette
            // and -4167936. The colour DWords are negative int literals, which keeps them in the
            // Int32 range that a DWord write takes.
            Accent = new NameValueKind[3]
            {
                new NameValueKind
                {
                    // AccentPalette has Binary kind but holds hyphenated hex text, the layout that
                    // BitConverter.ToString produces. RegistryKey.SetValue accepts only a byte
                    // array for Binary, so this text has to be converted to bytes before it is
                    // written. Both alternatives are 32 two-digit pairs, and an edit must keep
                    // every pair two hex digits wide with hyphens between them.
                    Name = "AccentColorMenu",
                    Value = ((Windows.GetInstance.Now != Release._11) ? (-2656256) : (-2852864)),
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "AccentPalette",
                    Value = ((Windows.GetInstance.Now != Release._11) ? "A6-D8-FF-00-76-B9-ED-00-42-9C-E3-00-00-78-D7-00-00-5A-9E-00-00-42-75-00-00-26-42-00-F7-63-0C-00" : "99-EB-FF-00-4C-C2-FF-00-00-91-F8-00-00-78-D4-00-00-67-C0-00-00-3E-92-00-00-1A-68-00-F7-63-0C-00"),
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "StartColorMenu",
                    Value = ((Windows.GetInstance.Now != Release._11) ? (-6399488) : (-4167936)),
                    Kind = RegistryValueKind.DWord
                }
            };
            // RotatingLockScreenOverlayEnabled as DWord 1, constant.
            PersonalizationContentDeliveryManager = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // The whole array is a single boxed int 1 with DWord kind, under the name
                    // RotatingLockScreenOverlayEnabled. No other array in this constructor uses
                    // that name, so a change here affects only this group. The field name ends in
                    // ContentDeliveryManager like TaskBarContentDeliveryManager, but the two
                    // arrays hold different value names.
                    Name = "RotatingLockScreenOverlayEnabled",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // HideLogonBackgroundImage as DWord 0, constant.
            AnyoneReadLockScreen = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // HideLogonBackgroundImage is 0 in every instance; no ternary touches it. The
                    // Value is already an int, so a DWord write can take it as it stands, unlike
                    // the hex-text Binary entries, which need converting to bytes first.
                    Name = "HideLogonBackgroundImage",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                }
            };
            // Data is Binary with null data, like StuckRects3. Current has an element with the
            // same name and form, kept as a separate record.
            TileCollection = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // The value name Data is short and generic, and Current uses exactly the same
                    // name, so the two groups cannot be told apart by their element alone; only
                    // the array does that. With a null Value and Binary kind, this element
                    // supplies only the name to write under, and any bytes have to come from
                    // another source.
                    Name = "Data",
                    Value = null,
                    Kind = RegistryValueKind.Binary
                }
            };
            // Eight DWords. Color has null data while Color2 holds a negative int literal, so
            // Color has no default to write and Color2 does. Brightness is 100, Speed is 7, and
            // ControlledByForegroundApp and UseSystemAccentColor are 1.
            Lighting = new NameValueKind[8]
            {
                new NameValueKind
                {
                    // Brightness leads at 100. Worked number for Color2: -16777216 lies inside int
                    // range, so the literal is an int and the boxed type is Int32, matching DWord.
                    // Color sits between Brightness and Color2 with a null Value. A loop that
                    // writes every element in order has to skip that entry or fill it, or the null
                    // reaches the write.
                    Name = "Brightness",
                    Value = 100,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Color",
                    Value = null,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Color2",
                    Value = -16777216,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ControlledByForegroundApp",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "EffectMode",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "EffectType",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Speed",
                    Value = 7,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "UseSystemAccentColor",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // SelectedThemeIndex (DWord) and SelectedThemeName (String) both have null data, so
            // the group names no default theme. The other three are fixed: IsKeyBackgroundEnabled
            // is 1, KeyLabelSize is 0 and UserKeyboardScalingFactor is 100.
            PersonalizationTabletTip = new NameValueKind[5]
            {
                new NameValueKind
                {
                    // IsKeyBackgroundEnabled comes first. The two null entries sit in the middle,
                    // at indexes 2 and 3, between KeyLabelSize and UserKeyboardScalingFactor. A
                    // loop over this array therefore meets real data, then two nulls, then real
                    // data again. UserKeyboardScalingFactor is the int 100, not the text "100", so
                    // it unboxes directly.
                    Name = "IsKeyBackgroundEnabled",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "KeyLabelSize",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "SelectedThemeIndex",
                    Value = null,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "SelectedThemeName",
                    Value = null,
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "UserKeyboardScalingFactor",
                    Value = 100,
                    Kind = RegistryValueKind.DWord
                }
            };
            // Eleven elements of mixed kinds. The colour-named settings are three comma-separated
            // numbers stored as String, for example "0,62,146" for AccentColor, rather than packed
            // DWords. KeyboardBackgroundImageOpacity (50) and KeyTransparency (0) are DWords, and
            // KeyboardBackgroundImagePath has null data. KeyboardBackgroundType and
            // KeyboardBackgroundImageStretchType are the words "solid" and "fill".
            TabletTipUserCustomTheme = new NameValueKind[11]
            {
                new NameValueKind
                {
                    // These are stored as text exactly as given, with no range or format check
                    // here, so a replacement has to keep the three-numbers-with-commas form
                    // itself.
                    Name = "AccentColor",
                    Value = "0,62,146",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "ChineseSimplifiedImeTextColor",
                    Value = "0,0,0",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "KeyboardBackgroundImageOpacity",
                    Value = 50,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "KeyboardBackgroundImagePath",
                    Value = null,
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "KeyboardBackgroundImageStretchType",
                    Value = "fill",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "KeyboardBackgroundSolidColor",
                    Value = "243,243,243",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "KeyboardBackgroundType",
                    Value = "solid",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "KeyColor",
                    Value = "255,255,255",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "KeyLabelColor",
                    Value = "0,0,0",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "KeyTransparency",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "SuggestionTextColor",
                    Value = "0,0,0",
                    Kind = RegistryValueKind.String
                }
            };
            // Start_AccountNotifications, Start_TrackDocs and Start_TrackProgs, all constant DWord
            // 1.
            StartAdvanced = new NameValueKind[3]
            {
                new NameValueKind
                {
                    // Start_AccountNotifications comes first, then Start_TrackDocs and
                    // Start_TrackProgs. Start_TrackDocs and Start_TrackProgs also occur in
                    // StartIsBackAdvanced, both with 1 and DWord kind. Each occurrence is its own
                    // record, so a new default has to be set in each array that lists the name.
                    Name = "Start_AccountNotifications",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_TrackDocs",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_TrackProgs",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // Shares Start_TrackDocs with StartAdvanced (1 in both) and replaces the other two
            // names with Start_IrisRecommendations (1) and Start_Layout (0). The constructor
            // builds both StartAdvanced and StartAdvancedWin11 on every instance; no check here
            // picks one over the other.
            StartAdvancedWin11 = new NameValueKind[3]
            {
                new NameValueKind
                {
                    // Start_TrackDocs is first here but second in StartAdvanced, so the same
                    // setting sits at a different index in each array. Start_Layout is the only
                    // element of the three at 0. Any code that reads one of these arrays by
                    // position has to use that array's own index, not the other's.
                    Name = "Start_TrackDocs",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_IrisRecommendations",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_Layout",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                }
            };
            // VisiblePlaces is an empty byte array, not null. A zero-length Binary value is valid
            // data, unlike the null Binary entries elsewhere, which carry none. ShowFrequentList
            // is 0 and ShowRecentList is 1.
            StartWin11 = new NameValueKind[3]
            {
                new NameValueKind
                {
                    // ShowFrequentList comes first. VisiblePlaces gets new byte[0], a fresh array
                    // for each instance, so two instances never share it even though both are
                    // empty. Because its Value is already a byte[], it has the form a Binary write
                    // takes, unlike the hex-text Binary entries, which need converting first.
                    Name = "ShowFrequentList",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ShowRecentList",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "VisiblePlaces",
                    Value = new byte[0],
                    Kind = RegistryValueKind.Binary
                }
            };
            // SubscribedContent-338388Enabled as DWord 1; the digits are part of the fixed name.
            ContentDMStart = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // A single boxed int 1 with DWord kind. This value name differs from the ones
                    // in TaskBarContentDeliveryManager, Notifications and MultiTaskingWin10 only
                    // in its digits. Copying one of these elements to make another therefore means
                    // changing the digits and nothing else.
                    Name = "SubscribedContent-338388Enabled",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // Data is Binary with null data, the same value name and form as TileCollection but in
            // a separate array.
            Current = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // This has the same null-Binary form as StuckRects3, StuckRectsLegacy and
                    // TileCollection. Its element and TileCollection's compare equal field by
                    // field but are two separate objects, so assigning into one array's element
                    // leaves the other untouched.
                    Name = "Data",
                    Value = null,
                    Kind = RegistryValueKind.Binary
                }
            };
            // Seventeen constant DWords with no runtime checks. JumpListItems_Maximum and
            // Start_JumpListItems are 10, and StartIsBack repeats Start_JumpListItems with 10 as
            // its own record. Start_SearchFiles and Start_PowerButtonAction are 2; the rest are 0
            // or 1.
            StartIsBackAdvanced = new NameValueKind[17]
            {
                new NameValueKind
                {
                    // Six of these names and defaults match TaskBarAdvanced, and
                    // ShowSystrayDateTimeValueName matches DataWin11. Editing one copy leaves the
                    // others unchanged.
                    Name = "Start_TrackDocs",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_TrackProgs",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_SearchPrograms",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_SearchFiles",
                    Value = 2,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_PowerButtonAction",
                    Value = 2,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TaskbarAnimations",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TaskbarSmallIcons",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TaskbarBadges",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ShowStatusBar",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "JumpListItems_Maximum",
                    Value = 10,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_JumpListItems",
                    Value = 10,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TaskbarAl",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ShowNotificationIcon",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ShowSystrayDateTimeValueName",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ShowTaskViewButton",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TaskbarSd",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TaskbarGlomLevel",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                }
            };
            // Eighty-eight elements, the second largest array. Six of them switch on
            // GetInstance.Now against Release._11: OrbBitmap, ModernIconsColorized,
            // Start_ShowRecentDocs, WelcomeShown, Start_ShowNetConn and TaskbarLargerIcons. With
            // Now equal to Release._11 they become "", 2, 2, 3, 0 and 1; otherwise they are "Windows
            // 10", 1, 0, 2, 1 and 0. Every other element is constant apart from AlterStyle and
            // TaskbarStyle.
            StartIsBack = new NameValueKind[88]
            {
                new NameValueKind
                {
                    // AlterStyle and TaskbarStyle both read defaultStyle as the constructor runs,
                    // so within one instance they always hold the same value. ImmersiveMenus is
                    // the int -1 stored as DWord. MetroHotKey, Start_MinMFU, Start_JumpListItems
                    // and Start_SortOverride are 10. StartMenuColor and TaskbarAlpha are 2, while
                    // StartMenuAlpha and TaskbarColor are 3.
                    Name = "OrbBitmap",
                    Value = ((Windows.GetInstance.Now != Release._11) ? "Windows 10" : ""),
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "AlterStyle",
                    Value = defaultStyle,
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "TaskbarStyle",
                    Value = defaultStyle,
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "AllProgramsFlyout",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "AutoUpdates",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "CombineWinX",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Disabled",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "HideOrb",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "HideSecondaryOrb",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "HideUserFrame",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ImmersiveMenus",
                    Value = -1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "MetroHotKey",
                    Value = 10,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "MetroHotkeyFunction",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ModernIconsColorized",
                    Value = ((Windows.GetInstance.Now != Release._11) ? 1 : 2),
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_ShowRecentDocs",
                    Value = ((Windows.GetInstance.Now != Release._11) ? 0 : 2),
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "WelcomeShown",
                    Value = ((Windows.GetInstance.Now != Release._11) ? 2 : 3),
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_ShowNetConn",
                    Value = ((Windows.GetInstance.Now != Release._11) ? 1 : 0),
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "NoXAMLPrelaunch",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_AdminToolsRoot",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_AskCortana",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_AutoCascade",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_JumpListItems",
                    Value = 10,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_LargeAllAppsIcons",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_LargeMFUIcons",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_MinMFU",
                    Value = 10,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_NotifyNewApps",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_RightPaneIcons",
                    Value = 2,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_ShowCommandPrompt",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_ShowControlPanel",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_ShowDownloads",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_ShowMyComputer",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_ShowMyDocs",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_ShowMyMusic",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_ShowMyPics",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_ShowNetPlaces",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_ShowPCSettings",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_ShowPrinters",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_ShowRun",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_ShowSetProgramAccessAndDefaults",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_ShowSkyDrive",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_ShowUser",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_ShowVideos",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_SortFoldersFirst",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "StartIsApps",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "StartMenuFavorites",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "StartMenuMonitor",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "StartMetroAppsFolder",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "StartMetroAppsMFU",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "StartScreenShortcut",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TaskbarJumpList",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TaskbarLargerIcons",
                    Value = ((Windows.GetInstance.Now != Release._11) ? 0 : 1),
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TaskbarSpacierIcons",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TerminateOnClose",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "WinkeyFunction",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "MultiColumnFlyout",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TaskbarCenterIcons",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TaskbarTranslucentEffect",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "StartMenuBlur",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "StartMenuColor",
                    Value = 2,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "StartMenuAlpha",
                    Value = 3,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TaskbarAlpha",
                    Value = 2,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TaskbarColor",
                    Value = 3,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TaskbarBlur",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ModernIconsColorful",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ModernIconsUnplated",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ModernIconsBadgesStartMenu",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "BottomDetails",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "NavBarGlass",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "NoXAMLMenus",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "OldSearch",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "RestyleControls",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "RestyleIcons",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_ShowTerminal",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Start_SortOverride",
                    Value = 10,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "SysTrayStyle",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "SysTraySpacierIcons",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TaskbarGrouping",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "SysTrayInputSwitch",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "SysTrayLocation",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "SysTrayMicrophone",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "SysTrayNetwork",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "SysTrayPower",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "SysTrayVolume",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TaskbarControlCenter",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "FrameStyle",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TaskbarOneSegment",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "LegacyTaskbar",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "UndeadControlPanel",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // Favorites and CustomFolders are Binary with null data, so neither carries default
            // bytes. This Favorites is a different record from the one in Taskband.
            StartPage2 = new NameValueKind[2]
            {
                new NameValueKind
                {
                    // Favorites comes first and CustomFolders second. A loop that writes every
                    // element of this array finds no data for either, so the group can only be
                    // written once bytes are supplied for both names. With null Values, calling
                    // Value.ToString() or Value.GetType() here would throw NullReferenceException.
                    Name = "Favorites",
                    Value = null,
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "CustomFolders",
                    Value = null,
                    Kind = RegistryValueKind.Binary
                }
            };
            // Settings is Binary with null data, the same form as StuckRects3, held separately.
            StuckRectsLegacy = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // The only element has the value name Settings, the same as StuckRects3, and
                    // the same null Binary form. Only the array it belongs to distinguishes the
                    // two, so renaming it here does not rename the other.
                    Name = "Settings",
                    Value = null,
                    Kind = RegistryValueKind.Binary
                }
            };
            // The value name "Notification Area Icon" contains spaces, which registry value names
            // allow, so it is stored exactly as written; its DWord default is 1. This group is
            // separate from Bluetooth.
            ControlPanel_Bluetooth = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // The value name keeps its spaces and its capital letters exactly as written.
                    // Registry matching ignores case but not spaces, so NotificationAreaIcon
                    // without spaces would address a different value. The data is the boxed int 1
                    // with DWord kind.
                    Name = "Notification Area Icon",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // ToastEnabled as DWord 1, constant.
            PushNotifications = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // ToastEnabled is the only element and holds the boxed int 1 with DWord kind.
                    // It is identical in every instance because no runtime test is involved.
                    // Adding another value here means raising the bracketed size from 1 to 2
                    // together with the new initializer.
                    Name = "ToastEnabled",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // ScoobeSystemSettingEnabled as DWord 1, constant.
            UserProfileEngagement = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // ScoobeSystemSettingEnabled is one word with no separators, used as given
                    // and, like every name here, matched against registry names without regard to
                    // case. Its default of 1 is a boxed int with DWord kind, the same in every
                    // instance.
                    Name = "ScoobeSystemSettingEnabled",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // Two SubscribedContent names with different digits, both DWord 1; the digits are
            // literal parts of the names.
            Notifications = new NameValueKind[2]
            {
                new NameValueKind
                {
                    // SubscribedContent-310093Enabled comes first and
                    // SubscribedContent-338389Enabled second. The second name is one digit away
                    // from ContentDMStart's SubscribedContent-338388Enabled. The two are easy to
                    // confuse in an edit, although they address different values.
                    Name = "SubscribedContent-310093Enabled",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "SubscribedContent-338389Enabled",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // Three NOC_GLOBAL_SETTING flags, all constant DWord 1.
            Notifications2 = new NameValueKind[3]
            {
                new NameValueKind
                {
                    // The three names share the NOC_GLOBAL_SETTING_ALLOW_ prefix and are upper
                    // case with underscores, stored exactly as written. The first and third differ
                    // only by the word CRITICAL, which makes a slip between them easy. The middle
                    // one ends in NOTIFICATION_SOUND.
                    Name = "NOC_GLOBAL_SETTING_ALLOW_CRITICAL_TOASTS_ABOVE_LOCK",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "NOC_GLOBAL_SETTING_ALLOW_NOTIFICATION_SOUND",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "NOC_GLOBAL_SETTING_ALLOW_TOASTS_ABOVE_LOCK",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // SignInMode is 2; ConvertibleSlateModePromptPreference, TabletMode and
            // TabletModeActivated are 0.
            Tablet = new NameValueKind[4]
            {
                new NameValueKind
                {
                    // ConvertibleSlateModePromptPreference comes first, and SignInMode, the one
                    // value above 1, sits second. TabletMode and TabletModeActivated are separate
                    // names that both default to 0. Setting only one of them to 1 leaves the other
                    // at its default.
                    Name = "ConvertibleSlateModePromptPreference",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "SignInMode",
                    Value = 2,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TabletMode",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TabletModeActivated",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                }
            };
            // TraySearchBoxVisible and TraySearchBoxVisibleOnAnyMonitor, both DWord 1.
            Tablet1 = new NameValueKind[2]
            {
                new NameValueKind
                {
                    // TraySearchBoxVisibleOnAnyMonitor begins with the full text of
                    // TraySearchBoxVisible but is a distinct value, because names are matched
                    // whole. Both are boxed ints with DWord kind, in that order, and both are 1 in
                    // every instance.
                    Name = "TraySearchBoxVisible",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TraySearchBoxVisibleOnAnyMonitor",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // AppIconInTouchImprovement and FileExplorerInTouchImprovement are 1, and the other
            // three are 0. TaskbarAutoHideInTabletMode also appears in TaskBarAdvanced with 0, as
            // a separate record.
            Tablet2 = new NameValueKind[5]
            {
                new NameValueKind
                {
                    // The first three names end in InTouchImprovement and the last two end in
                    // InTabletMode. Worked values in order: 1, 1, 0, 0, 0.
                    // TaskbarAutoHideInTabletMode is last here, at index 4, but at index 9 in
                    // TaskBarAdvanced, so its position differs between the two arrays.
                    Name = "AppIconInTouchImprovement",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "FileExplorerInTouchImprovement",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "SearchBoxVisibleInTouchImprovement",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TaskbarAppsVisibleInTabletMode",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TaskbarAutoHideInTabletMode",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                }
            };
            // EnableDesktopModeAutoInvoke as DWord 0.
            Tablet3 = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // EnableDesktopModeAutoInvoke is the only element, a boxed int 0 with DWord
                    // kind. No other array in this constructor uses that name, so this is the
                    // single place to change its default.
                    Name = "EnableDesktopModeAutoInvoke",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                }
            };
            // Eleven DWords. MultiTaskingAltTabFilter is 1 when GetInstance.Now differs from
            // Release._11 and 2 when it equals it. The other ten, including DisallowShaking, are the
            // constant 1, so every element here is nonzero whichever way the test falls.
            MultiTasking = new NameValueKind[11]
            {
                new NameValueKind
                {
                    // MultiTaskingAltTabFilter is first and is the only element whose Value
                    // depends on state at construction; the ten after it are literals. Worked
                    // case: with Now equal to Release._11 the array reads 2 followed by ten 1s;
                    // with any other Now all eleven Values are 1.
                    Name = "MultiTaskingAltTabFilter",
                    Value = ((Windows.GetInstance.Now != Release._11) ? 1 : 2),
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "VirtualDesktopAltTabFilter",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "VirtualDesktopTaskbarFilter",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "SnapAssist",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "JointResize",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "SnapFill",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "DITest",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "EnableSnapAssistFlyout",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "EnableSnapBar",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "EnableTaskGroups",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "DisallowShaking",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // WindowArrangementActive is the text "1" with String kind, not a DWord. Swapping in
            // an int 1 would change the stored value type as well as how the data reads back.
            MultiTasking2 = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // The Value is the string "1", so reading it back with (int)Value throws
                    // InvalidCastException. (string)Value gives "1", and int.Parse on that gives
                    // 1. This is the opposite of the flags in MultiTasking, which unbox directly
                    // as int, so the two groups cannot share one reading routine that assumes a
                    // single CLR type.
                    Name = "WindowArrangementActive",
                    Value = "1",
                    Kind = RegistryValueKind.String
                }
            };
            // SubscribedContent-353698Enabled as DWord 1.
            MultiTaskingWin10 = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // The digits 353698 are part of the fixed value name, as in the other
                    // SubscribedContent entries. The data is a boxed int 1 with DWord kind.
                    // Nothing here ties this group to any GetInstance.Now result; it is built on
                    // every instance, whatever Now returns.
                    Name = "SubscribedContent-353698Enabled",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // AllowDevelopmentWithoutDevLicense as DWord 0.
            AppModelUnlock = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // AllowDevelopmentWithoutDevLicense is 0 in every instance. It is the only
                    // element of the group and has DWord kind, so a reader unboxes it as int.
                    Name = "AllowDevelopmentWithoutDevLicense",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                }
            };
            // TaskbarEndTask as DWord 0.
            TaskbarDeveloperSettings = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // TaskbarEndTask is the only element, a boxed int 0 with DWord kind, the same
                    // in every instance.
                    Name = "TaskbarEndTask",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                }
            };
            // FullPath is 0, Hidden is 2, HideDrivesWithNoMedia is 0 and HideFileExt is 1; Hidden
            // is the only element above 1.
            ExplorerDev = new NameValueKind[4]
            {
                new NameValueKind
                {
                    // FullPath comes first. Hidden here is the int 2 and HideFileExt the int 1,
                    // both DWords. The Desktop model in Models.cs also has members named Hidden
                    // and HideFileExt, but nothing in this constructor reads or sets them, so the
                    // defaults here and those saved properties are not kept in step.
                    Name = "FullPath",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Hidden",
                    Value = 2,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "HideDrivesWithNoMedia",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "HideFileExt",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // ShowRunAsDifferentUserInStart as DWord 0.
            Dev = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // ShowRunAsDifferentUserInStart is the only element, a boxed int 0 with DWord
                    // kind, identical across instances.
                    Name = "ShowRunAsDifferentUserInStart",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                }
            };
            // DelegationConsole and DelegationTerminal hold the same braced GUID-form text with
            // String kind. It is plain text here and is never parsed into a Guid.
            Startup = new NameValueKind[2]
            {
                new NameValueKind
                {
                    // DelegationConsole comes first and DelegationTerminal second. Both Values are
                    // string literals with equal text. C# interns identical literals, so the two
                    // may refer to one string object, which is harmless because strings cannot be
                    // changed. Editing one literal leaves the other as it was.
                    Name = "DelegationConsole",
                    Value = "{00000000-0000-0000-0000-000000000000}",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "DelegationTerminal",
                    Value = "{00000000-0000-0000-0000-000000000000}",
                    Kind = RegistryValueKind.String
                }
            };
            // ExecutionPolicy holds the word "Restricted" as String text.
            PowerShell = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // ExecutionPolicy is the only element and holds the word as String text. A
                    // different spelling or case would be kept exactly as typed, because nothing
                    // here checks it against a list of allowed words.
                    Name = "ExecutionPolicy",
                    Value = "Restricted",
                    Kind = RegistryValueKind.String
                }
            };
            // Eight DWords, all 1, with no runtime checks.
            Text = new NameValueKind[8]
            {
                new NameValueKind
                {
                    // EnableAutocorrection is first of the eight. Every Value is the boxed int 1,
                    // so all eight flags are set in every instance. The eight names are distinct,
                    // so writing them all to one key never makes a later write replace an earlier
                    // one.
                    Name = "EnableAutocorrection",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "EnableSpellchecking",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "EnableDoubleTapSpace",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "EnablePredictionSpaceInsertion",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "EnableTextPrediction",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TouchKeyboardTapInvoke",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "EnableKeyAudioFeedback",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "EnableAutoShiftEngage",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // EnableHwkbTextPrediction, MultilingualEnabled and EnableHwkbAutocorrection2 are 0;
            // the last three are 1.
            Text2 = new NameValueKind[6]
            {
                new NameValueKind
                {
                    // EnableHwkbTextPrediction leads. Worked values in order: 0, 0, 0, 1, 1, 1, so
                    // the three zeros come before the three ones. The trailing 2 in
                    // EnableHwkbAutocorrection2 is part of that name; this array holds no value
                    // named without it.
                    Name = "EnableHwkbTextPrediction",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "MultilingualEnabled",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "EnableHwkbAutocorrection2",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "EnableExpressiveInputEmojiMultipleSelection",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "InsightsEnabled",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "IsVoiceTypingKeyEnabled",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // Attributes as DWord 0.
            Text3 = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // Attributes is the only element, a boxed int 0 with DWord kind. The name is
                    // generic, but within this array it occurs once, so a lookup by name here has
                    // a single result.
                    Name = "Attributes",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                }
            };
            // Hotkey and Language Hotkey are the text "1" and Layout Hotkey is the text "2", all
            // String. Two of the names contain spaces and are stored as written.
            Text4 = new NameValueKind[3]
            {
                new NameValueKind
                {
                    // Hotkey comes first, then Language Hotkey and Layout Hotkey. All three hold
                    // digit text, so (string)Value works and (int)Value throws
                    // InvalidCastException. The two spaced names end in the same word as the
                    // first, but registry names are matched whole, so each addresses its own
                    // value.
                    Name = "Hotkey",
                    Value = "1",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "Language Hotkey",
                    Value = "1",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "Layout Hotkey",
                    Value = "2",
                    Kind = RegistryValueKind.String
                }
            };
            // ExtraIconsOnMinimized is 0, Label is 1, ShowStatus is 4 and Transparency is 255, all
            // DWords.
            Text5 = new NameValueKind[4]
            {
                new NameValueKind
                {
                    // ExtraIconsOnMinimized comes first. Transparency is 255, well inside int
                    // range; ShowStatus is 4 and Label is 1. All four are int literals, so each
                    // Value unboxes as int without parsing.
                    Name = "ExtraIconsOnMinimized",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Label",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ShowStatus",
                    Value = 4,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Transparency",
                    Value = 255,
                    Kind = RegistryValueKind.DWord
                }
            };
            // CdpSessionUserAuthzPolicy is 2 here but 1 in CDP_Win11.
            // RomeSdkChannelUserAuthzPolicy is 1 both here and in CDP_PageWin10. The constructor
            // builds all four CDP arrays every time and tests nothing to choose between them.
            CDP_Win10 = new NameValueKind[2]
            {
                new NameValueKind
                {
                    // CdpSessionUserAuthzPolicy comes first, at 2. Worked comparison: reading this
                    // name from CDP_Win10 gives 2, and from CDP_Win11 gives 1. Which array a
                    // caller chooses therefore changes the default it gets for the same name.
                    Name = "CdpSessionUserAuthzPolicy",
                    Value = 2,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "RomeSdkChannelUserAuthzPolicy",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // RomeSdkChannelUserAuthzPolicy as DWord 1, the same default as in CDP_Win10.
            CDP_PageWin10 = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // The only element has the same name, value and kind as the second element of
                    // CDP_Win10. The two are distinct objects, so editing one leaves the other at
                    // 1.
                    Name = "RomeSdkChannelUserAuthzPolicy",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // CdpSessionUserAuthzPolicy is 1 and NearShareChannelUserAuthzPolicy is 0, with
            // NearShareFileSaveLocation as an empty String. CDP_PageWin11 sets
            // NearShareChannelUserAuthzPolicy to 1, so the same name carries different defaults in
            // the two arrays.
            CDP_Win11 = new NameValueKind[3]
            {
                new NameValueKind
                {
                    // CdpSessionUserAuthzPolicy comes first. NearShareFileSaveLocation is an empty
                    // string with String kind, a real zero-length value rather than null. A reader
                    // can cast it to string and get "" without a null check, unlike the null
                    // String entries in PanelDesktop2 and PersonalizationTabletTip.
                    Name = "CdpSessionUserAuthzPolicy",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "NearShareChannelUserAuthzPolicy",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "NearShareFileSaveLocation",
                    Value = "",
                    Kind = RegistryValueKind.String
                }
            };
            // NearShareChannelUserAuthzPolicy as DWord 1, the opposite of its default in
            // CDP_Win11.
            CDP_PageWin11 = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // Worked comparison: NearShareChannelUserAuthzPolicy reads 1 here and 0 in
                    // CDP_Win11, so the two arrays disagree on this name in every instance. The
                    // difference is fixed in the literals and does not depend on GetInstance.Now.
                    Name = "NearShareChannelUserAuthzPolicy",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // CostedNetworkPolicy as DWord 0.
            DeviceSetup = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // CostedNetworkPolicy is the only element, a boxed int 0 with DWord kind,
                    // identical in every instance.
                    Name = "CostedNetworkPolicy",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                }
            };
            // QuickPair as DWord 0; a separate record from ControlPanel_Bluetooth.
            Bluetooth = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // QuickPair is 0 with DWord kind, while the only element of
                    // ControlPanel_Bluetooth is 1. The two groups share only part of their field
                    // names; their value names and defaults differ.
                    Name = "QuickPair",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                }
            };
            // Mixes kinds in one group: MouseWheelRouting is DWord 2, while WheelScrollLines is
            // the text "3" with String kind.
            Mouse = new NameValueKind[2]
            {
                new NameValueKind
                {
                    // MouseWheelRouting comes first. Worked case: (int)Value gives 2 for it, while
                    // the same cast on WheelScrollLines throws InvalidCastException because that
                    // Value is the string "3". A reader of this array therefore has to branch on
                    // the CLR type or on Kind, element by element.
                    Name = "MouseWheelRouting",
                    Value = 2,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "WheelScrollLines",
                    Value = "3",
                    Kind = RegistryValueKind.String
                }
            };
            // All six settings are numbers stored as String text: "10", "0", "0", "1", "6" and
            // "10". They are never parsed here, so a non-numeric replacement would be kept as
            // given.
            Mouse2 = new NameValueKind[6]
            {
                new NameValueKind
                {
                    // MouseSensitivity comes first. Worked case: to compare MouseThreshold1 and
                    // MouseThreshold2 as numbers, a reader must parse "6" and "10". Compared as
                    // strings under ordinal order, "10" sorts before "6" because the character 1
                    // precedes 6.
                    Name = "MouseSensitivity",
                    Value = "10",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "SwapMouseButtons",
                    Value = "0",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "ReverseMouseWheelDirection",
                    Value = "0",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "MouseSpeed",
                    Value = "1",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "MouseThreshold1",
                    Value = "6",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "MouseThreshold2",
                    Value = "10",
                    Kind = RegistryValueKind.String
                }
            };
            // EnableInkingWithTouch is 0 when GetInstance.Now differs from Release._11 and 1 when it
            // equals it; LatinFontName is fixed text for every instance.
            EmbeddedInkControl = new NameValueKind[2]
            {
                new NameValueKind
                {
                    // EnableInkingWithTouch comes first. Worked case: with Now equal to
                    // Release._11 the pair reads 1 and "Ink Free"; with any other Now it reads 0
                    // and "Ink Free". The two elements have different CLR types, int and string,
                    // so this array also needs per-element handling.
                    Name = "EnableInkingWithTouch",
                    Value = ((Windows.GetInstance.Now != Release._11) ? 0 : 1),
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "LatinFontName",
                    Value = "Ink Free",
                    Kind = RegistryValueKind.String
                }
            };
            // One DWord whose name matches the field name, with default 1.
            EnableAppOffloading = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // The only element is a boxed int 1 with DWord kind. Because no ternary is
                    // involved, two instances can never differ here, whatever GetInstance.Now or
                    // GetInstance.New10 return.
                    Name = "EnableAppOffloading",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // DynamicScrollbars is 1 and MessageDuration is 5, both DWord.
            Display = new NameValueKind[2]
            {
                new NameValueKind
                {
                    // DynamicScrollbars comes first, at 1, and MessageDuration follows, at 5. Both
                    // are boxed ints, so unlike MinAnimate in Display1 they unbox as int without
                    // parsing.
                    Name = "DynamicScrollbars",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "MessageDuration",
                    Value = 5,
                    Kind = RegistryValueKind.DWord
                }
            };
            // MinAnimate is the text "1" with String kind, unlike the DWord flags in Display.
            Display1 = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // Worked case: (string)Value returns "1" here, while (int)Value throws
                    // InvalidCastException. The group is kept apart from Display, so the DWords
                    // and this text value sit in separate arrays.
                    Name = "MinAnimate",
                    Value = "1",
                    Kind = RegistryValueKind.String
                }
            };
            // ContactVisualization is 1 and GestureVisualization is 31, both constant DWords; 31
            // is stored as a single number.
            Cursors = new NameValueKind[2]
            {
                new NameValueKind
                {
                    // ContactVisualization comes first, at 1, and GestureVisualization second, at
                    // 31. Both are int literals inside int range, so each boxed Value is Int32 and
                    // unboxes as int.
                    Name = "ContactVisualization",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "GestureVisualization",
                    Value = 31,
                    Kind = RegistryValueKind.DWord
                }
            };
            // Fourteen constant DWords. Magnification is 200, ZoomIncrement is 100, LensHeight and
            // LensWidth are 10 and MagnificationMode is 2. Invert and FullScreenTrackingMode are
            // 0, and the other flags, including all four Follow entries, are 1.
            ScreenMagnifier = new NameValueKind[14]
            {
                new NameValueKind
                {
                    // CenterTextInsertionPoint leads. Worked values in order: 1, 0, 200, 2, 1, 1,
                    // 10, 10, 100, 0, 1, 1, 1, 1. LensHeight and LensWidth sit together at indexes
                    // 6 and 7 with equal values, so swapping their places leaves the Values
                    // sequence unchanged.
                    Name = "CenterTextInsertionPoint",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Invert",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Magnification",
                    Value = 200,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "MagnificationMode",
                    Value = 2,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ModifierKey",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "UseBitmapSmoothing",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "LensHeight",
                    Value = 10,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "LensWidth",
                    Value = 10,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ZoomIncrement",
                    Value = 100,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "FullScreenTrackingMode",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "FollowCaret",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "FollowFocus",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "FollowNarrator",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "FollowMouse",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // Active, FilterType and HotkeyEnabled, all DWord 0. ColorFiltering2 repeats
            // FilterType with 0 as its own record.
            ColorFiltering = new NameValueKind[3]
            {
                new NameValueKind
                {
                    // Active comes first, FilterType second and HotkeyEnabled third, all boxed int
                    // 0. FilterType is at index 1 here but at index 0 in ColorFiltering2.
                    Name = "Active",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "FilterType",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "HotkeyEnabled",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                }
            };
            // FilterType as DWord 0, held apart from the one in ColorFiltering.
            ColorFiltering2 = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // The only element equals the second element of ColorFiltering in name, value
                    // and kind, but the two are separate objects, so a change to one leaves the
                    // other at 0.
                    Name = "FilterType",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                }
            };
            // Eighteen constant DWords. SpeechPitch and SpeechSpeed are 10, and the rest are 0 or
            // 1.
            Narrator = new NameValueKind[18]
            {
                new NameValueKind
                {
                    // CoupleNarratorCursorKeyboard and CoupleNarratorCursorMouse differ only in
                    // their suffix and have opposite defaults, 1 and 0.
                    Name = "AutoreadAdvancedInfo",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "CoupleNarratorCursorKeyboard",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "CoupleNarratorCursorMouse",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "EchoChars",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "EchoWords",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ErrorNotificationType",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "FastKeyEntryEnabled",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "FollowInsertionPoint",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "HearOnlySoundsForCommonActions",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "InteractionMouse",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "IntonationPause",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "LockNarratorKeys",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "NarratorCursorHighlight",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ReadHints",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "SpeechPitch",
                    Value = 10,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "SpeechSpeed",
                    Value = 10,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "KeyboardLayoutMigrationState",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "KeyboardLayout",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // AutoStart and MinimizeType, both DWord 1.
            NarratorHome = new NameValueKind[2]
            {
                new NameValueKind
                {
                    // AutoStart comes first and MinimizeType second, both boxed int 1 with DWord
                    // kind and no runtime test. No other array in this constructor uses either
                    // name.
                    Name = "AutoStart",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "MinimizeType",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // Nineteen DWords. ContextVerbosityLevelV2 is 2 when GetInstance.Now differs from
            // Release._11 and 3 when it equals it. The rest are constant: NarratorCursorMode is 2,
            // NarratorModifiers and UserVerbosityLevel are 3, and SpeechVolume is 100.
            NarratorNoRoam = new NameValueKind[19]
            {
                new NameValueKind
                {
                    // Of the four Echo key flags, only EchoToggleKeys defaults to 1;
                    // EchoFunctionKeys, EchoModifierKeys and EchoNavigationKeys are 0.
                    Name = "CapitalizationReading",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ContextVerbosityLevelV2",
                    Value = ((Windows.GetInstance.Now != Release._11) ? 2 : 3),
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "DuckAudio",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "EchoFunctionKeys",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "EchoModifierKeys",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "EchoNavigationKeys",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "EchoToggleKeys",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "NarratorCursorMode",
                    Value = 2,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "NarratorModifiers",
                    Value = 3,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "DetailedFeedback",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ReadCharactersPhonetically",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ReadingWithIntent",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "RenderContextBeforeElement",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ScriptingEnabled",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "SpeechVolume",
                    Value = 100,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "UserVerbosityLevel",
                    Value = 3,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "WinEnterLaunchEnabled",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "OnlineServicesEnabled",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "CheckForScriptsEnabled",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // CaretWidth as DWord 1.
            CursorIndicator = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // CaretWidth is the only element, a boxed int 1 with DWord kind.
                    // CursorIndicator2 is a separate array, so its two settings are not part of
                    // this group.
                    Name = "CaretWidth",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // IndicatorColor is the positive int 16711871 and IndicatorType is 3, both constant
            // DWords.
            CursorIndicator2 = new NameValueKind[2]
            {
                new NameValueKind
                {
                    // IndicatorColor comes first. 16711871 is below int.MaxValue, 2147483647, so
                    // the literal is an int and the boxed Value is Int32 with no sign to account
                    // for. IndicatorType follows, at 3.
                    Name = "IndicatorColor",
                    Value = 16711871,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "IndicatorType",
                    Value = 3,
                    Kind = RegistryValueKind.DWord
                }
            };
            // AccessibilityMonoMixState as DWord 0.
            Audio = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // AccessibilityMonoMixState is the only element, a boxed int 0 with DWord
                    // kind.
                    Name = "AccessibilityMonoMixState",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                }
            };
            // Flags is "2" and WindowsEffect is "1", both String text. A value named Flags also
            // appears in KeyboardResponse, StickyKeys, ToggleKeys and MouseKeys, each with its own
            // text.
            SoundSentry = new NameValueKind[2]
            {
                new NameValueKind
                {
                    // Flags comes first and WindowsEffect second. Worked comparison of the Flags
                    // texts across groups: "2" here, "126" in KeyboardResponse, "510" in
                    // StickyKeys and "62" in ToggleKeys and MouseKeys. Every one shares the name
                    // Flags, so only the array tells them apart.
                    Name = "Flags",
                    Value = "2",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "WindowsEffect",
                    Value = "1",
                    Kind = RegistryValueKind.String
                }
            };
            // PrintScreenKeyForSnippingEnabled as DWord 0.
            Keyboard = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // PrintScreenKeyForSnippingEnabled is the only element, a boxed int 0 with
                    // DWord kind. Keyboard1 and KeyboardPreference hold other names, so nothing in
                    // them overlaps with this value.
                    Name = "PrintScreenKeyForSnippingEnabled",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                }
            };
            // Sound on Activation and Warning Sounds, both DWord 1; names with spaces are stored
            // as written.
            Keyboard1 = new NameValueKind[2]
            {
                new NameValueKind
                {
                    // Sound on Activation comes first and Warning Sounds second. The spaces are
                    // part of both names, and both Values are boxed ints that unbox directly.
                    Name = "Sound on Activation",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Warning Sounds",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // A value named On, holding the text "0" with String kind.
            KeyboardPreference = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // The value name On is short and used exactly as given. Worked case:
                    // (string)Value returns "0", while (int)Value throws InvalidCastException
                    // because the data is text.
                    Name = "On",
                    Value = "0",
                    Kind = RegistryValueKind.String
                }
            };
            // Five numbers kept as String text: Flags "126", AutoRepeatDelay "1000",
            // AutoRepeatRate "500", BounceTime "0" and DelayBeforeAcceptance "1000". Nothing here
            // parses or checks them.
            KeyboardResponse = new NameValueKind[5]
            {
                new NameValueKind
                {
                    // Flags comes first. AutoRepeatDelay and DelayBeforeAcceptance are both
                    // "1000", two separate literals with equal text. Compared as strings, "1000"
                    // sorts before "500" because the character 1 precedes 5, so any numeric
                    // comparison needs int.Parse.
                    Name = "Flags",
                    Value = "126",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "AutoRepeatDelay",
                    Value = "1000",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "AutoRepeatRate",
                    Value = "500",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "BounceTime",
                    Value = "0",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "DelayBeforeAcceptance",
                    Value = "1000",
                    Kind = RegistryValueKind.String
                }
            };
            // Flags is the text "510".
            StickyKeys = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // The only element is Flags, with the text "510" and String kind.
                    // int.Parse("510") gives 510 for a reader that needs the number; the text
                    // itself is not checked here.
                    Name = "Flags",
                    Value = "510",
                    Kind = RegistryValueKind.String
                }
            };
            // Flags is the text "62", the same text that MouseKeys uses for its own Flags.
            ToggleKeys = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // ToggleKeys and MouseKeys hold separate string literals with the same text,
                    // so they may share one interned string object, which is harmless because
                    // strings cannot be changed.
                    Name = "Flags",
                    Value = "62",
                    Kind = RegistryValueKind.String
                }
            };
            // Eight DWords, all 0. Each delay name is paired with a Last-prefixed name, and both
            // halves of every pair default to 0.
            Osk = new NameValueKind[8]
            {
                new NameValueKind
                {
                    // BounceTime comes first. The elements alternate, each delay name followed at
                    // once by its Last-prefixed partner, at indexes 0 and 1, 2 and 3, 4 and 5, and
                    // 6 and 7. BounceTime here is a DWord 0, while KeyboardResponse holds a
                    // BounceTime as the text "0": the same name with a different kind.
                    Name = "BounceTime",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "LastBounceTime",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "FirstRepeatDelay",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "LastFirstRepeatDelay",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "KeystrokeDelay",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "LastKeystrokeDelay",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "NextRepeatDelay",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "LastNextRepeatDelay",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                }
            };
            // Flags "62", MaximumSpeed "80" and TimeToMaximumSpeed "3000", all String text.
            MouseKeys = new NameValueKind[3]
            {
                new NameValueKind
                {
                    // Flags comes first, then MaximumSpeed and TimeToMaximumSpeed. All three are
                    // text, so a reader has to parse them before any arithmetic; for example,
                    // int.Parse("3000") gives 3000.
                    Name = "Flags",
                    Value = "62",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "MaximumSpeed",
                    Value = "80",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "TimeToMaximumSpeed",
                    Value = "3000",
                    Kind = RegistryValueKind.String
                }
            };
            // UserPreferencesMask has Binary kind but holds hyphenated hex text. As with
            // AccentPalette, the text has to become a byte array before RegistryKey.SetValue can
            // store it as Binary.
            System = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // The hex text has 8 pairs, so it converts to an 8-byte array; 8 pairs with 7
                    // hyphens make a 23-character string. If a converter splits on hyphens and
                    // parses each pair as hex, a pair with a missing or extra digit, or a dropped
                    // hyphen, would change the byte count or make the parse fail.
                    Name = "UserPreferencesMask",
                    Value = "9E-1E-07-80-12-00-00-00",
                    Kind = RegistryValueKind.Binary
                }
            };
            // Configuration is an empty String.
            System2 = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // Configuration is an empty string with String kind, not null, so it is a
                    // zero-length value rather than an entry with no data. A reader can cast it to
                    // string without a null check.
                    Name = "Configuration",
                    Value = "",
                    Kind = RegistryValueKind.String
                }
            };
            // Forty elements holding five forms of data: int DWords, plain strings, hyphenated hex
            // text for Binary, an empty byte array for Config_Buttons, and null for PreviewFont,
            // PreviewFontSize, ShortcutKeys_Group, TabFont and TabFontSize. No element here
            // depends on runtime state.
            QTTabBar = new NameValueKind[40]
            {
                new NameValueKind
                {
                    // Buttons_Order, OptionWindowBounds, ShortcutKeys and TabsLocked are long hex
                    // strings stored verbatim, and an edit must keep two hex digits per pair with
                    // hyphens between pairs. TabsLocked is the same text as Plugins.Buttons_Order
                    // and Plugins.Enabled. The colour DWords include negative ints such as
                    // -16777216 and -1. ImageExtensions and TextExtensions are semicolon-separated
                    // lists, each kept as one String.
                    Name = "Action_BarDblClick",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "AlternateColor_Bk",
                    Value = 16446961,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "AlternateColor_Text",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "BreakButtonBar",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "BreakTabBar",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Buttons_ImagePath",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "Buttons_Order",
                    Value = "00-01-00-00-00-FF-FF-FF-FF-01-00-00-00-00-00-00-00-0F-01-00-00-00-0F-00-00-00-08-03-00-00-00-04-00-00-00-05-00-00-00-00-00-00-00-06-00-00-00-07-00-00-00-00-00-00-00-0B-00-00-00-0D-00-00-00-0C-00-00-00-0E-00-00-00-0F-00-00-00-00-00-00-00-09-00-00-00-14-00-00-00-0B",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "Config",
                    Value = "C8-00-04-00-04-60-10-22-02-08-E0-08-00-28-80-00",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "Config_Buttons",
                    Value = new byte[0],
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "HighlightColorClassic",
                    Value = -16746281,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ImageExtensions",
                    Value = ".bmp;.dib;.rle;.jpg;.jpeg;.jpe;.jfif;.gif;.emf;.wmf;.tif;.tiff;.png;.asf;.asx;.avi;.dvr-ms;.m1v;.wmv;.mpg;.mpeg;.mp2;.flv",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "LanguageFile",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "Max_RecentFile",
                    Value = 16,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "Max_Undo",
                    Value = 16,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "NetworkTimeout",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "NoCaptureAt",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "OptionWindowBounds",
                    Value = "00-01-00-00-00-FF-FF-FF-FF-01-00-00-00-00-00-00-00-0F-01-00-00-00-04-00-00-00-08-7E-02-00-00-80-00-00-00-21-02-00-00-90-02-00-00-0B",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "PreviewFont",
                    Value = null,
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "PreviewFontSize",
                    Value = null,
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "PreviewMaxHeight",
                    Value = 256,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "PreviewMaxWidth",
                    Value = 512,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ShortcutKeys",
                    Value = "00-01-00-00-00-FF-FF-FF-FF-01-00-00-00-00-00-00-00-0F-01-00-00-00-29-00-00-00-08-00-00-00-00-00-00-00-00-25-00-16-00-27-00-16-00-09-00-12-00-09-00-13-00-00-00-00-00-00-00-00-00-57-00-12-00-57-00-13-00-00-00-00-00-00-00-00-00-00-00-00-00-5A-00-13-00-4E-00-12-00-4E-00-13-00-4C-00-12-00-4C-00-13-00-4F-00-12-00-00-00-00-00-4F-00-14-00-BC-00-14-00-BE-00-14-00-47-00-14-00-48-00-14-00-55-00-14-00-4D-00-14-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-0B",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "ShortcutKeys_Group",
                    Value = null,
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "StartUpGroups",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "TabFont",
                    Value = null,
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "TabFontSize",
                    Value = null,
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "TabHeight",
                    Value = 24,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TabImage",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "TabImageSizingMargin",
                    Value = "00-00-00-00",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "TabsLocked",
                    Value = "00-01-00-00-00-FF-FF-FF-FF-01-00-00-00-00-00-00-00-11-01-00-00-00-00-00-00-00-0B",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "TabWidth",
                    Value = 80,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TabWidthMax",
                    Value = 150,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TabWidthMin",
                    Value = 70,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TextExtensions",
                    Value = ".txt;.ini;.inf;.cs;.log;.js;.vbs",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "TitleColorActive",
                    Value = -16777216,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TitleColorInactive",
                    Value = -16777216,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TitleColorShadowActive",
                    Value = -4144960,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TitleColorShadowInActv",
                    Value = -1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ToolbarBGColor",
                    Value = -986896,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ToolbarBGImage",
                    Value = "",
                    Kind = RegistryValueKind.String
                }
            };
            // Buttons_Order and Enabled carry identical hex text, ShortcutKeys holds a much longer
            // hex string, and LanguageFile is an empty String. These are independent records from
            // the Buttons_Order and ShortcutKeys elements in QTTabBar, despite the shared names.
            Plugins = new NameValueKind[4]
            {
                new NameValueKind
                {
                    // Buttons_Order comes first. After conversion each hex pair becomes one byte.
                    // The Buttons_Order and Enabled texts have 27 pairs each, so each converts to
                    // 27 bytes, and each is written as 27 × 2 + 26 = 80 characters.
                    Name = "Buttons_Order",
                    Value = "00-01-00-00-00-FF-FF-FF-FF-01-00-00-00-00-00-00-00-11-01-00-00-00-00-00-00-00-0B",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "Enabled",
                    Value = "00-01-00-00-00-FF-FF-FF-FF-01-00-00-00-00-00-00-00-11-01-00-00-00-00-00-00-00-0B",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "LanguageFile",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "ShortcutKeys",
                    Value = "00-01-00-00-00-FF-FF-FF-FF-01-00-00-00-00-00-00-00-0C-02-00-00-00-4B-51-54-54-61-62-42-61-72-2C-20-56-65-72-73-69-6F-6E-3D-31-2E-30-2E-30-2E-30-2C-20-43-75-6C-74-75-72-65-3D-6E-65-75-74-72-61-6C-2C-20-50-75-62-6C-69-63-4B-65-79-54-6F-6B-65-6E-3D-39-37-33-34-36-31-66-31-63-64-32-33-64-38-65-62-07-01-00-00-00-00-01-00-00-00-00-00-00-00-04-15-51-54-54-61-62-42-61-72-4C-69-62-2E-50-6C-75-67-69-6E-4B-65-79-02-00-00-00-0B",
                    Kind = RegistryValueKind.Binary
                }
            };
            // Locked as DWord 1.
            Toolbar = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // Locked is the only element, a boxed int 1 with DWord kind, the same in every
                    // instance.
                    Name = "Locked",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // Enabled as DWord 1. It is unrelated to the Enabled elements in Plugins and
            // Plugins1043, which are Binary.
            Sudo = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // Worked case: (int)Value returns 1 here, while the Enabled Value in Plugins
                    // is a hex string. Code that handles elements named Enabled has to check Kind
                    // or the CLR type before converting.
                    Name = "Enabled",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                }
            };
            // MenuShowDelay is the text "400" with String kind.
            QTTabBarControlPanelDesktop = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // Worked case: int.Parse((string)Value) gives 400, while (int)Value throws
                    // InvalidCastException because the data is text.
                    Name = "MenuShowDelay",
                    Value = "400",
                    Kind = RegistryValueKind.String
                }
            };
            // EnableShellExecuteHooks as DWord 0. QTTabBar1043 also ends with a hook-related DWord
            // set to 0, as a separate record.
            PoliciesExplorer = new NameValueKind[1]
            {
                new NameValueKind
                {
                    // The only element is a boxed int 0 with DWord kind. Its name differs from
                    // ShellExecuteHookEnabledByQTTabBar in QTTabBar1043, so the two address
                    // different values.
                    Name = "EnableShellExecuteHooks",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                }
            };
            // Three DWords whose names are braced GUID strings differing in only one group of
            // digits. The defaults are 1, 65536 and 131072, all well inside Int32.
            BandLayout = new NameValueKind[3]
            {
                new NameValueKind
                {
                    // The three names differ only in the three digits of the fourth group: a333,
                    // a666 and a777. A single-character slip in an edit would therefore address a
                    // different value. They are written in lower case, which does not affect
                    // registry matching. The Values follow in the same order: 1, 65536 and 131072.
                    Name = "{d2bf470e-ed1c-487f-a333-2bd8835eb6ce}",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "{d2bf470e-ed1c-487f-a666-2bd8835eb6ce}",
                    Value = 65536,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "{d2bf470e-ed1c-487f-a777-2bd8835eb6ce}",
                    Value = 131072,
                    Kind = RegistryValueKind.DWord
                }
            };
            // The largest array, at 109 elements. Four are picked from Saves.NewQTTabBar, read
            // once here. Config and KeyboardShortcuts each have two hex-text variants,
            // PreviewDelayOnFolderView is 300 when the flag is false and 0 when it is true, and
            // PreviewTextExtensions gains .ps1 between .log and .reg when it is true. With the
            // flag false, all four take the first alternative in each ternary.
            QTTabBar1043 = new NameValueKind[109]
            {
                new NameValueKind
                {
                    // Colour DWords are int literals, negative or positive, such as ColorActive
                    // -16777216, ColorHorizontalBarBackground -1 and
                    // CompatibleViewSelctedColumnColor 16774117, so each fits Int32.
                    // FilterBoxWidth2nd, FilterBoxWidth3rd ("0.85") and PreviewSoundVolume
                    // ("0,25") are fixed text, so the machine's number format never alters them.
                    // StartUpGroupNames is an empty string array with MultiString kind. Value
                    // names such as ColorShadowInacitve are matched exactly, so respelling one
                    // would address a different value.
                    Name = "AutoHideToolbarDelay",
                    Value = 2000,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "AutoShowToolbarDelay",
                    Value = 500,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ColorActive",
                    Value = -16777216,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ColorHighlightClassic",
                    Value = -16746281,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ColorHorizontalBarBackground",
                    Value = -1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ColorInactive",
                    Value = -16777216,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ColorNavigationPaneBackground",
                    Value = -1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ColorNavigationPaneText",
                    Value = -16777216,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ColorShadowActive",
                    Value = -2829100,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ColorShadowInacitve",
                    Value = -1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ColorToolbarBackground",
                    Value = -1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ColorVerticalBarBackground",
                    Value = -1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ColumnWidthForList",
                    Value = 300,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "CommandBarIconSize1st",
                    Value = 32,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "CommandBarIconSize2nd",
                    Value = 32,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "CommandBarIconSizeVrt",
                    Value = 48,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "CommandBarImagePath",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "CompatibleViewBackgroundColor",
                    Value = -330255,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "CompatibleViewFocusedBackgroundColor",
                    Value = -1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "CompatibleViewFocusedForeColor",
                    Value = -16777216,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "CompatibleViewForeColor",
                    Value = -9605779,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "CompatibleViewSelctedColumnColor",
                    Value = 16774117,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "CompatibleViewSelctedColumnLuminosity",
                    Value = 95,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "CompatibleViewWatermarkDocument",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "CompatibleViewWatermarkGeneral",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "CompatibleViewWatermarkMovie",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "CompatibleViewWatermarkMusic",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "CompatibleViewWatermarkPicture",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "Config",
                    Value = ((!Saves.NewQTTabBar) ? "19-68-88-0F-20-25-11-78-1D-56-DB-1F-7A-70-C3-C8-13-EC-3B-22-20-3E-00-00-1F-10-FF-FF-FF-FF-F1-FF-01-00-34-00-07-01-1A-90-00-CA-B3-1C-D1-B3-1C-0A-8B-40-2B-04-CB-B2-8C-08-08-04-00-00-00-00-00-04-00-04-80-50-00-00-00-00-00-00-00-20-00-01-00-00" : "19-68-88-0F-20-25-11-78-1D-56-DB-1F-7A-70-C3-C8-13-EC-3B-22-20-3E-00-00-1F-10-FF-FF-FF-FF-F1-FF-01-00-34-00-07-01-1A-90-00-CA-B3-1C-D1-B3-1C-0A-8B-40-2B-04-CB-B2-8C-08-08-00-00-00-00-00-00-04-00-04-80-50-00-00-00-00-00-00-10-00-00-01-00-00"),
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "DefaultTabLocation",
                    Value = "00-00",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "DesktopToolImage",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "DesktopToolImageSizingMargin",
                    Value = "00-00-00-00",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "DesktopToolMenuOpacity",
                    Value = 255,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ExportDirectory",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "ExportInterval",
                    Value = 7,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "FileRenamerDepth",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "FileRenamerNumIncrement",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "FileRenamerNumStart",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "FilterBoxWidth2nd",
                    Value = "0.85",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "FilterBoxWidth3rd",
                    Value = "0.85",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "HoverMenuDelay",
                    Value = 1200,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "HoverTabChangeDelay",
                    Value = 700,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "IncrementalSearchTimeout",
                    Value = 2000,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "KeyboardShortcuts",
                    Value = ((!Saves.NewQTTabBar) ? "00-00-00-00-00-00-00-00-25-00-16-00-27-00-16-00-09-00-12-00-09-00-13-00-00-00-00-00-00-00-00-00-57-00-12-00-57-00-13-00-00-00-00-00-00-00-00-00-00-00-00-00-5A-00-13-00-4E-00-12-00-00-00-00-00-4C-00-12-00-00-00-00-00-4F-00-12-00-47-00-13-00-4F-00-14-00-BC-00-14-00-BE-00-14-00-47-00-14-00-48-00-14-00-41-00-14-00-4D-00-14-00-43-00-13-00-58-00-13-00-43-00-14-00-58-00-14-00-48-00-13-00-00-00-00-00-00-00-00-00-6B-00-13-00-6D-00-13-00-51-00-14-00-46-00-12-00-45-00-14-00-52-00-14-00-56-00-14-00-27-00-13-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-46-00-13-00-54-00-13-00-00-00-00-00-00-00-00-00-00-00-00-00-45-00-13-00-44-00-13-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-55-00-13-00-4A-00-13-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-53-00-14-00-00-00-00-00-4C-00-13-00-50-00-13-00-46-00-14-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-71-00-11-00-57-00-14-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-31-00-13-00-32-00-13-00-33-00-13-00-34-00-13-00-35-00-13-00-36-00-13-00-37-00-13-00-38-00-13-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00" : "00-00-00-00-00-00-00-00-25-00-16-00-27-00-16-00-09-00-12-00-09-00-13-00-00-00-00-00-00-00-00-00-57-00-12-00-57-00-13-00-00-00-00-00-00-00-00-00-00-00-00-00-5A-00-13-00-4E-00-12-00-00-00-00-00-4C-00-12-00-00-00-00-00-4F-00-12-00-47-00-13-00-4F-00-14-00-BC-00-14-00-BE-00-14-00-47-00-14-00-48-00-14-00-41-00-14-00-00-00-00-00-43-00-13-00-58-00-13-00-43-00-14-00-58-00-14-00-48-00-13-00-00-00-00-00-00-00-00-00-6B-00-13-00-6D-00-13-00-51-00-14-00-46-00-12-00-45-00-14-00-52-00-14-00-56-00-14-00-27-00-13-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-46-00-13-00-54-00-13-00-00-00-00-00-00-00-00-00-00-00-00-00-45-00-13-00-44-00-13-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-55-00-13-00-4A-00-13-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-4C-00-13-00-50-00-13-00-46-00-14-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-71-00-11-00-57-00-14-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-31-00-13-00-32-00-13-00-33-00-13-00-34-00-13-00-35-00-13-00-36-00-13-00-37-00-13-00-38-00-13-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00"),
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "LanguageFile",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "MaxMenuChar",
                    Value = 40,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "MenuFont",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "MenuFontSize",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "MenuFontStyle",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "MenuOpacity",
                    Value = 255,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "PreviewDelayOnFolderView",
                    Value = ((!Saves.NewQTTabBar) ? 300 : 0),
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "PreviewDelayOnMenu",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "PreviewFont",
                    Value = "Segoe UI",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "PreviewFontSize",
                    Value = "9",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "PreviewFontStyle",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "PreviewFullScreenMonitor",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "PreviewImageExtensions",
                    Value = ".bmp;.dib;.rle;.jpg;.jpeg;.jpe;.jfif;.gif;.emf;.wmf;.tif;.tiff;.png;.wdp;.doc;.docx;.ico;",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "PreviewMaxCacheSize",
                    Value = 256,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "PreviewMaxHeight",
                    Value = 256,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "PreviewMaxWidth",
                    Value = 512,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "PreviewMovieExtensions",
                    Value = ".3gp;.3g2;.aac;.asf;.asx;.au;.avi;.dvr-ms;.fla;.flac;.flv;.m1v;.m3u;.m3u8;.m4a;.m4v;.mid;.midi;.mka;.mkv;.mov;.mp2;.mp3;.mp4;.mpeg;.mpg;.oga;.ogg;.ogv;.ogx;.pls;.rm;.snd;.spx;.vob;.wav;.webm;.wma;.wmv;.wpl;",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "PreviewMovieMaxHeight",
                    Value = 256,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "PreviewMovieMaxWidth",
                    Value = 512,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "PreviewOpacity",
                    Value = 255,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "PreviewSlideShowInterval",
                    Value = 10000,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "PreviewSoundVolume",
                    Value = "0,25",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "PreviewTextBackColor",
                    Value = 16777215,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "PreviewTextExtensions",
                    Value = ((!Saves.NewQTTabBar) ? ".aspx;.bat;.c;.cpp;.cs;.css;.h;.htm;.html;.inf;.ini;.js;.log;.reg;.txt;.vb;.vbs;.xaml;.xml;" : ".aspx;.bat;.c;.cpp;.cs;.css;.h;.htm;.html;.inf;.ini;.js;.log;.ps1;.reg;.txt;.vb;.vbs;.xaml;.xml;"),
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "PreviewTextForeColor",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "PreviewTextMaxHeight",
                    Value = 256,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "PreviewTextMaxWidth",
                    Value = 256,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "PreviewTextReadSizeKB",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "RecentFileMax",
                    Value = 32,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "RecentFileMax_Exe",
                    Value = 24,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "RecentTabMax",
                    Value = 32,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ResolverLongTimeout",
                    Value = 10000,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ScriptingOptions",
                    Value = "00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "StartUpGroupNames",
                    Value = new string[0],
                    Kind = RegistryValueKind.MultiString
                },
                new NameValueKind
                {
                    Name = "SubFolderMenuOpacity",
                    Value = 255,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TabAnimationFactor",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TabCloseButtonImage",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "TabCloseButtonOffsets",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TabFont",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "TabFontSize",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "TabFontStyle",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TabFontStyleActive",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TabHeight",
                    Value = 29,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TabIconOffsets",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TabImage",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "TabImageSizingMargin",
                    Value = "00-00-00-00",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "TabLockImage",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "TabLockImageOffsets",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TabPadding",
                    Value = "00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "TabSwitchItem",
                    Value = 10,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TabTextOffsets",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TabWidth",
                    Value = 80,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TabWidthMax",
                    Value = 150,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TabWidthMin",
                    Value = 70,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ToolbarBGImage",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "ViewBorderColor",
                    Value = 16777215,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "ViewFocusedBorderColor",
                    Value = 13882323,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "WavePath_Copy",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "WavePath_Cut",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "WavePath_Delete",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "WavePath_Finish",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "WavePath_Paste",
                    Value = "",
                    Kind = RegistryValueKind.String
                },
                new NameValueKind
                {
                    Name = "ShellExecuteHookEnabledByQTTabBar",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "SearchBoxWidth",
                    Value = 88,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "CommandBarWidthVertInExtraViewBar",
                    Value = 55,
                    Kind = RegistryValueKind.DWord
                }
            };
            // NavigationComplete, NavigationFailed, TabChanged, WindowClosing and WindowOpened,
            // all DWord 0.
            Events = new NameValueKind[5]
            {
                new NameValueKind
                {
                    // NavigationComplete comes first. The five names are in alphabetical order, so
                    // a new name inserted alphabetically shifts the index of every later element.
                    Name = "NavigationComplete",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "NavigationFailed",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "TabChanged",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "WindowClosing",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "WindowOpened",
                    Value = 0,
                    Kind = RegistryValueKind.DWord
                }
            };
            // Twenty-eight Binary elements given as hyphenated hex text. Every entry has the same
            // width except IncludeSelectionMiddleClick, which is shorter. The text is kept exactly
            // as given with no check here, so an edit must preserve the two-digit,
            // hyphen-separated form.
            Interactive = new NameValueKind[28]
            {
                new NameValueKind
                {
                    // TabClick comes first. Each 32-pair entry converts to 32 bytes and is written
                    // as a 95-character string: 32 two-digit pairs plus 31 hyphens.
                    // IncludeSelectionMiddleClick has 8 pairs, so it is 23 characters and converts
                    // to 8 bytes. Entries with equal text, such as TabMiddleClick,
                    // ViewBackgroundDoubleClick and PlusButtonClick, are still separate literals
                    // in separate records.
                    Name = "TabClick",
                    Value = "FF-FF-FF-FF-02-00-00-00-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "TabDoubleClick",
                    Value = "01-00-00-00-02-00-00-00-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "TabMiddleClick",
                    Value = "00-00-00-00-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "TabRightClick",
                    Value = "03-00-00-00-03-00-00-00-03-00-00-00-03-00-00-00-03-00-00-00-03-00-00-00-03-00-00-00-03-00-00-00",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "TabBarDoubleClick",
                    Value = "05-00-00-00-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "TabBarMiddleClick",
                    Value = "01-00-00-00-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "TabBarRightClick",
                    Value = "04-00-00-00-04-00-00-00-04-00-00-00-04-00-00-00-04-00-00-00-04-00-00-00-04-00-00-00-04-00-00-00",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "NavPaneClick",
                    Value = "02-00-00-00-00-00-00-00-01-00-00-00-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "NavPaneMiddleClick",
                    Value = "00-00-00-00-0C-00-00-00-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "NavPaneEnter",
                    Value = "02-00-00-00-00-00-00-00-01-00-00-00-FF-FF-FF-FF-03-00-00-00-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "BreadcrumbsClick",
                    Value = "02-00-00-00-00-00-00-00-01-00-00-00-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "BreadcrumbsMiddleClick",
                    Value = "00-00-00-00-0C-00-00-00-01-00-00-00-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "CommandButtonClick",
                    Value = "00-00-00-00-0C-00-00-00-01-00-00-00-FF-FF-FF-FF-05-00-00-00-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "CommandButtonMiddleClick",
                    Value = "0F-00-00-00-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-0D-00-00-00-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "WindowCloseButton",
                    Value = "01-00-00-00-FF-FF-FF-FF-01-00-00-00-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "JumpListCommand",
                    Value = "01-00-00-00-FF-FF-FF-FF-03-00-00-00-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "GroupMenuClick",
                    Value = "00-00-00-00-0C-00-00-00-01-00-00-00-FF-FF-FF-FF-02-00-00-00-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "GroupMenuMiddleClick",
                    Value = "02-00-00-00-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "ViewIconDoubleClick",
                    Value = "FF-FF-FF-FF-00-00-00-00-01-00-00-00-FF-FF-FF-FF-10-00-00-00-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "ViewIconMiddleClick",
                    Value = "00-00-00-00-0C-00-00-00-FF-FF-FF-FF-01-00-00-00-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "ViewBackgroundDoubleClick",
                    Value = "00-00-00-00-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "ViewBackgroundMiddleClick",
                    Value = "09-00-00-00-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "SubFolderMenuClick",
                    Value = "02-00-00-00-0C-00-00-00-01-00-00-00-10-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "SubFolderMenuMiddleClick",
                    Value = "00-00-00-00-0C-00-00-00-01-00-00-00-10-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "ViewEnterKey",
                    Value = "FF-FF-FF-FF-00-00-00-00-01-00-00-00-0C-00-00-00-10-00-00-00-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "PlusButtonClick",
                    Value = "00-00-00-00-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "IncludeSelectionMiddleClick",
                    Value = "00-00-00-00-00-00-00-00",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "ViewFileIconMiddleClick",
                    Value = "FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF-FF",
                    Kind = RegistryValueKind.Binary
                }
            };
            // Enabled is the same hex text as Plugins.Enabled. KeyboardShortcuts is a long hex
            // string stored under a different value name from ShortcutKeys in Plugins, and its
            // text differs as well.
            Plugins1043 = new NameValueKind[2]
            {
                new NameValueKind
                {
                    // Enabled comes first with the same 27-pair text as the Enabled element in
                    // Plugins, so it converts to 27 bytes; KeyboardShortcuts follows. The two
                    // arrays keep separate records, so an edit to one Enabled leaves the other
                    // unchanged.
                    Name = "Enabled",
                    Value = "00-01-00-00-00-FF-FF-FF-FF-01-00-00-00-00-00-00-00-11-01-00-00-00-00-00-00-00-0B",
                    Kind = RegistryValueKind.Binary
                },
                new NameValueKind
                {
                    Name = "KeyboardShortcuts",
                    Value = "00-01-00-00-00-FF-FF-FF-FF-01-00-00-00-00-00-00-00-0C-02-00-00-00-4B-51-54-54-61-62-42-61-72-2C-20-56-65-72-73-69-6F-6E-3D-31-2E-30-2E-30-2E-30-2C-20-43-75-6C-74-75-72-65-3D-6E-65-75-74-72-61-6C-2C-20-50-75-62-6C-69-63-4B-65-79-54-6F-6B-65-6E-3D-37-38-61-30-63-64-65-36-39-62-34-37-63-61-32-35-07-01-00-00-00-00-01-00-00-00-00-00-00-00-04-15-51-54-54-61-62-42-61-72-4C-69-62-2E-50-6C-75-67-69-6E-4B-65-79-02-00-00-00-0B",
                    Kind = RegistryValueKind.Binary
                }
            };
            // Five constant DWords: StartupMode is 7 and the other four are 1. This is the last
            // group set, and like every group it is rebuilt on each construction.
            Steam = new NameValueKind[5]
            {
                new NameValueKind
                {
                    // GPUAccelWebViewsV3 comes first. Worked values in order: 1, 1, 1, 1, 7, so
                    // StartupMode at index 4 is the only entry not equal to 1. The field shares
                    // its name with the Steam class in Models.cs, but nothing in this constructor
                    // reads or fills that class.
                    Name = "GPUAccelWebViewsV3",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "SmoothScrollWebViews",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "DPIScaling",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "H264HWAccel",
                    Value = 1,
                    Kind = RegistryValueKind.DWord
                },
                new NameValueKind
                {
                    Name = "StartupMode",
                    Value = 7,
                    Kind = RegistryValueKind.DWord
                }
            };
        }
    }
}
