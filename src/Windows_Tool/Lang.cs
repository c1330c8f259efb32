/*
 * Holds the program's interface texts in three string tables, Ukrainian, Russian and English, all
 * keyed by the same identifiers, and serves them through one shared instance. Every lookup goes
 * through Translate, which reads the saved language code from RegValue on each call and picks a
 * table by a substring test, so this class keeps no copy of the current language. Change writes a
 * new code to that setting and then asks two forms to repaint, so any code that translates while
 * painting shows the new language. The named properties and the three formatting methods are thin
 * wrappers that call Translate with fixed keys, some appending a name after a separator.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Windows_Tool
{
    /// <summary>
    /// The tables are instance fields, so they are built once, when GetInstance first constructs
    /// the object. A duplicate key in any of the three initializers would make the collection
    /// initializer's Add throw ArgumentException at that moment. In that case the assignment to
    /// Class never happens, the field stays null, and the next call to GetInstance tries to
    /// construct the instance again.
    /// </summary>
    public class Lang
    {
        #region singleton class
        /// <summary>
        /// Marked volatile so that a thread reading the field outside the lock sees either null or
        /// a fully constructed instance with its tables filled. The unlocked first check in
        /// GetInstance depends on this; without it a reader could see the reference before the
        /// dictionaries are ready.
        /// </summary>
        private static volatile Lang Class;
        /// <summary>
        /// A private object used only as the lock in GetInstance. Because no other code in this
        /// class locks on it and nothing outside can reach it, construction cannot be blocked by an
        /// unrelated lock on the same object.
        /// </summary>
        private static object SyncObject = new object();

        /// <summary>
        /// Double-checked locking. After the first successful call, every caller takes the fast
        /// path of a single volatile read with no lock. Only callers that find the field still null
        /// contend for the lock, and only one of them builds the instance.
        /// </summary>
        public static Lang GetInstance
        {
            get
            {
                // Unlocked first check. Once Class is set, every later call skips the lock
                // entirely and returns straight away.
                if (Class == null)
                {
                    // Two threads can both see null above at the same time; the lock lets only one
                    // of them run the inner check and the constructor at once, while the other
                    // waits.
                    lock (SyncObject)
                    {
                        // Second check, inside the lock. The thread that waited finds the instance
                        // already built by the first thread and does not create another, so every
                        // caller shares one object and one set of tables.
                        if (Class == null)
                            Class = new Lang();
                    }
                }

                // Once set, the same object is returned on every call; nothing in this class ever
                // sets the field back to null.
                return Class;
            }
        }
        #endregion

        #region types language

        /// <summary>
        /// These codes are compared by substring in Translate, not by equality. A new code must not
        /// contain "UA" or "RU", or it will be treated as that language. "ENG" contains neither, so
        /// it reaches the English table.
        /// </summary>
        public const string UA = "UA";
        /// <summary>
        /// Translate tests UA before RU, so a stored value containing both codes, for example
        /// "RUA", selects the Ukrainian table, not the Russian one.
        /// </summary>
        public const string RU = "RU";
        /// <summary>
        /// ENG itself is never compared in Translate; English is simply what remains after the UA
        /// and RU tests. Because Contains is ordinal and case-sensitive, a stored lowercase "ua" or
        /// "ru" also ends up with the English texts.
        /// </summary>
        public const string ENG = "ENG";

        #endregion

        /// <summary>
        /// Stores the chosen code first and only then invalidates the two forms. The order matters:
        /// Invalidate only queues a repaint that the UI thread performs later. Any painting code
        /// that calls Translate at that point must find the new code already saved. Invalidate does
        /// not rewrite text already assigned to controls, so only text that is translated again
        /// after this call changes. If either form is null, NullReferenceException is thrown after
        /// the new language has already been saved.
        /// </summary>
        public void Change(Form owner, Form settings, string language)
        {
            // Nothing here caches the language. Writing it to RegValue is all that is needed for
            // Translate and every wrapper property to return the new texts on their next call.
            RegValue.GetInstance.Language = language;

            // The settings form is invalidated so that it repaints with the texts of the new
            // language.
            settings.Invalidate();
            // The owner form is repainted too, so it does not keep showing the old language until
            // something else invalidates it. Both calls only queue paints, so their order does not
            // change the result.
            owner.Invalidate();
        }

        /// <summary>
        /// Ukrainian texts. Lookups use the default string comparer of Dictionary, which is ordinal
        /// and case-sensitive, so "close" would not find "Close". Entries built with $-strings and
        /// Environment.NewLine, such as FailedStart, DesSystemWin10 and NoExistsWallPaper, are
        /// evaluated once when the instance is constructed. Their line breaks therefore match the
        /// platform the program runs on. Every key added here needs a twin in Ru and Eng, because
        /// Translate never falls back from one table to another.
        /// </summary>
        private readonly Dictionary<string, string> Ua
            = new Dictionary<string, string>()
            {
                {"Close", "Закрити"},
                {"Error", "Непередбачена помилка в"},
                {"CopyClipBoard", "Скопіювати в буфер"},
                {"FolderError", "Вибраний шлях недоступний"},
                {"FolderTry", "Спроба"},
                {"PathDelete", "Якщо потрібно скинути шлях, натисніть коліщатко миші"},
                {"DiskNull", "Зазначений диск недоступний. Виправте диск або змініть шлях"},
                {"PathNull", "Не вдалося виявити папку. Перевірте вказаний шлях або змініть розташування"},
                {"DownloadAll", "Завантаження"},
                {"Saves", "Збереження"},
                {"Tweaks", "Твікі"},
                {"DesSave", "Розділ призначений для збереження системи та деяких програм."},
                {"DesTweaks","У цьому розділі можна встановити компоненти та прибрати \"набридлі\" повідомлення брандмауера."},
                {"Utilities", "Утиліти"},
                {"Launchers", "Лаунчери"},
                {"Customization", "Кастомізація"},
                {"Miscellaneous", "Різне"},
                {"Download", "Загрузити"},
                {"Run", "Запустити"},
                {"RunAfterDow", "Запускати після скачування"},
                {"LoadSelected", "Завантажити обрані"},
                {"DeleteAll", "Видалити все"},
                {"ProgressDow", "Прогрес завантаження"},

                {"DesSDIO", "Найкраща програма для скачування та встановлення драйверів."},
                {"DesNVCleanstall", "Дозволяє ретельно налаштувати пакет драйверів Nvidia."},
                {"DesDDU", "Видаляє драйвера відеокарти та звукової карти остаточно."},
                {"DesDirectX", "Набір API, розроблених для вирішення завдань."},
                {"DesVCRedist", "Найкращий комплексний пакет, якій містить всі середовища виконання C++."},
                {"Des7Zip", "Найшвидший архіватор файлів."},
                {"DesKLiteCodec", "Набір кодеків і утиліт для перегляду і обробки аудіо та відео файлів."},
                {"DesJava", "Допоміжні бібліотеки для деяких додатків."},
                {"DesLaunchers", "Онлайн-сервіс цифрового поширення комп'ютерних ігор."},
                {"DesClassicShell", "Дозволяє повернути колишнє меню «Пуск» для Windows."},
                {"DesQttabbar", "Картотека для провідника."},
                {"DesFastPreview", "Показує зображення в контекстному меню і альтернатива вбудованої в Windows."},
                {"DesUXTheme", "Змінює ваші системні файли, щоб можна було використовувати сторонні теми."},
                {"DesDiscord", "Безкоштовний мессенджер призначений для використання різними спільнотами."},
                {"DesVirtualBox", "Найкраща програма для використання операційних систем у віртуальному середовищі."},
                {"DesSandboxie", "Дозволяє користувачеві запуску додатків в захищеній оболонці."},
                {"DesRunAfterDow", "Автоматично запускає інсталятор після завантаження."},
                {"RightUpdate", "Натискання правою кнопкою миші оновить програму."},
                {"DownloadVersion", "Завантажена версія"},
                {"LatestVersion", "Остання версія"},
                {"RemoveInstaller", "Видалити установник"},
                {"RemoveProgram", "Видалити програму"},

                { "Select", "Вибрати" },
                { "Remove", "Прибрати" },
                {"AllCatalog", "всю категорію"},
                {"RMB","ПКМ"},
                {"DowPathNotAvailable", "Недоступний шлях для завантажень"},
                {"StartDow", "Почалося завантаження"},
                {"Downloaded", "Завантажив"},
                {"UpdateAvailable", "Доступне оновлення"},

                {"NoInternet", "Немає доступу до інтернету"},
                {"SiteNoConnect", "Не вдалося підключитися до сервера"},
                {"FailedStart", $"не вдалося запустити.{System.Environment.NewLine}Ймовірно, файл пошкоджено.{System.Environment.NewLine}Бажаєте видалити?"},
                {"DeleteOld", "Бажаєте видалити старі версії"},
                {"DialogDow", "Вкажіть директорію, куди будуть завантажені програми"},
                {"MessageDeleteAll", "Ви зараз хочете видалити всі файли, які завантажили через WT. Продовжити?"},
                {"DeleteProgramStart", "Спочатку треба закрити програму, а потім вже видалити"},

                {"AllPoints", "всі пункти"},
                {"Desktop", "Робочий стіл"},
                {"TaskBar", "Панель задач"},
                {"Personalization", "Персоналізація"},
                {"Avatar", "Аватарка"},
                {"Start", "Пуск"},
                {"Explorer", "Провідник"},
                {"System", "Система"},

                {"SelectPathSave", "Перетягніть папку з налаштуваннями або натисніть сюди"},
                {"SaveDragEnter", "Відпустіть"},
                {"Links", "Посилання"},
                {"SandboxieLink", "Браузер в пісочниці"},
                {"SandboxieLinkDes", "Запустити веб-браузер за замовчуванням під наглядом Sandboxie"},
                {"SandboxieShell","Запустити в пісочниці (&S)"},

                {"DesDesktop", "Зберігає вигляд, ярлики, папки, значки та всі їх розташування, і навіть назву кошика"},
                {"DesTaskBar", "Зберігає зовнішній вигляд, ярлики, панель швидкого доступу, налаштування кнопок та годинника"},
                {"DesPersonalization", "Зберігає екран блокування, колірну гаму та налаштування для фону"},
                {"DesAvatar", "Зберігає у всіх користувачів їх аватарки"},
                {"DesStart", "Зберігає зовнішній вигляд, папки, ярлики з групами та їх розташування. І зберігає папку автозавантаження."},
                {"DesStartIsBack", "Якщо встановлено StartIsBack++, зберігає налаштування та ярлики"},
                {"DesExplorer", "Зберігає папки, які знаходяться у швидкому доступі"},
                {"DesQTTab", "Якщо встановлений QTTabBar, зберігає всі його налаштування"},
                {"DesSystem", "Зберігає основні налаштування в параметрах"},
                {"DesSystemWin10", $" - Планшет{System.Environment.NewLine} - Багатозадачність{System.Environment.NewLine} - Спільні можливості{System.Environment.NewLine} - Параметри мовної панелі{System.Environment.NewLine} - Екранна лупа{System.Environment.NewLine} - Фільтри кольору{System.Environment.NewLine} - Клавіатура та інше"},
                {"DesSystemWin11", $" - Безконтактний зв'язок{System.Environment.NewLine} - Багатозадачність{System.Environment.NewLine} - Для розробників{System.Environment.NewLine} - Параметри мовної панелі{System.Environment.NewLine} - Екранна лупа{System.Environment.NewLine} - Фільтри кольору{System.Environment.NewLine} - Клавіатура та інше"},
                {"DesSoundPad", "Зберігає налаштування та категорії"},
                {"DesNetLimiter", "Зберігає повністю налаштування та статистику"},
                {"DesGames", "Зберігає встановлені ігри"},
                {"DesSettings", "Зберігає налаштування програми"},
                {"DesSteam", "Зберігає налаштування та завантажені ігри"},
                {"DesBattleNet", "Зберігає налаштування та встановлені ігри, лише без обраного"},

                {"NotSupported", "Ця функція не підтримується на вашій системі"},
                {"SaveProgram", "Якщо не вказувати, збереже поруч із програмою"},
                {"Export", "Зберегти налаштування"},
                {"Import", "Застосувати налаштування"},
                {"DeleteSave", "Видалити бекап налаштувань"},
                {"NothingSelected", "Нічого не вибрано"},
                {"SelectProgram", "Для деяких програм, потрібно закриття перед імпортом. Поки ви не натиснете OK, дія не почнеться."},
                {"SpecifyRootFolder", "Вкажіть кореневу папку"},
                {"NotSteamFolder", "Вказаний шлях не є кореневим Steam"},

                {"KillExplorer", "Імпортувати робочий стіл або пуск, разом із панеллю завдань або провідником, неможливо. Це зроблено для того, щоб не зламати імпорт робочого столу та пуску"},
                {"DesktopFromDesktop", "Неможливо імпортувати робочий стіл із робочого столу"},
                {"ErrorCopyFiles", "Не вдалося копіювати такі файли"},
                {"NoSystemFile", "У вас немає основного файлу. Робочий стіл та панель завдань не будуть імпортовані за таких умов."},
                {"NotOneMonitor", "Якщо ви будете імпортувати робочий стіл. Вам потрібно спочатку зробити у налаштуваннях Система→Дисплей, ідентично як було при експорті"},
                {"IdenticalFiles", "У вас є піктограми з однаковим ім'ям"},
                {"HideFile", "І у вас вимкнуто відображення розширень"},
                {"PromptDesktop", "Якщо ви так і залишите, то при імпорті, ці значки будуть не на своїх місцях"},
                {"DifferenceCountMonitor", "У вас менше моніторів, ніж було при експорті"},
                {"DifferenceSizeMonitor", "роздільна здатність відрізняється від збереженої"},
                {"DifferenceMonitor", "Виходячи з цього, імпорт положень значків буде неправильним"},
                {"DifferenceMonitor2", "Якщо ви погоджуєтесь продовжити, тисніть"},
                {"ScreenExport", "Зберігаються"},
                {"ScreenImport", "Застосовуються"},
                {"Screen", "ваші налаштування"},
                {"Saved", "Зберіг"},
                {"Applied", "Застосував"},
                {"LogoutRequired", "Потрібен вихід із системи"},
                {"DialogSave", "Вкажіть директорію, де буде розташована папка з налаштуваннями"},
                {"MessageDeleteSave", "Ви впевнені, що хочете видалити бекап налаштувань?"},
                {"NotSelectFiles", "WT виявив, що у пуску є файли, яких не було під час експорту. Бажаєте видалити непотрібні файли із пуску?"},
                {"SelectFiles", "Вибір файлів"},
                {"Delete", "Видалити"},
                {"NoExistsWallPaper", $"Зазначений під час експорту шлях для шпалер, відсутній. Виходячи з цього, у вас тло буде чорним кольором.{System.Environment.NewLine}Продовжуємо?"},
                {"ProcessOnDesktop", $"Ви намагаєтеся зробити експорт/імпорт робочого столу, коли у вас є запущені процеси"},

                {"RemFirewallNotifi", "Прибрать повідомлення брандмауера"},
                {"DesFirewall", "Рекомендую не відключати брандмауер у Windows 10 та 11."},
                {"Components", "Компоненти для"},
                {"DesNet35", "Потрібен для коректної роботи деяких програм та ігор."},
                {"DesDirectPlay", "Мережева бібліотека для старих ігор."},
                {"OffOnComponent", "Прогрес увімкнення/вимкнення компонента"},
                {"FailedStartService", "Не вдалося запустити службу"},
                {"RestartRequired", "Потрібне перезавантаження"},
                {"ExitComponent", "Важливо розуміти, що процес увімкнення/вимкнення компонента не зупиниться при закритті програми, а продовжить працювати у фоні."},

                {"Settings", "Налаштування"},
                {"RunProgramStartup", "Запускати програму при старті системи"},
                {"DarkTheme", "Темна тема"},
                {"CheckVersionStartup", "Перевіряти під час запуску нові версії програм"},
                {"Path", "Шлях"},
                {"SelectPathDow", "Вкажіть шлях для скачування"},
                {"Language", "Мова"},
                {"CheckForUpdates", "Перевірка на оновлення"},
                {"UpdatedVersion", "Оновлена \u200B\u200Bверсія є. Завантажити?"},
                {"NoUpdated", "Оновлень немає"},
                {"About", "Про програму"},
                {"DesAbout", "програма, що заощаджує твій час після встановлення"},
                {"VersionHistory", "Історія версій"},
                {"Author", "Автор"},
                {"Version", "Версія"},
            };

        /// <summary>
        /// Russian texts, with the same key set as Ua and Eng. A key missing here makes Translate
        /// throw KeyNotFoundException when RU is selected, even though the other languages still
        /// work.
        /// </summary>
        private readonly Dictionary<string, string> Ru
            = new Dictionary<string, string>()
            {
                {"Close", "Закрыть"},
                {"Error", "Непредвиденная ошибка в" },
                {"CopyClipBoard", "Скопировать в буфер" },
                {"FolderError",  "Выбранный путь недоступен"},
                {"FolderTry",  "Попытка"},
                {"PathDelete",  "Если нужно сбросить путь, нажмите колёсико мыши"},
                {"DiskNull",  "Указанный диск не доступен. Исправьте диск или измените путь"},
                {"PathNull",  "Не удалось обнаружить папку. Проверьте указанный путь или измените расположение"},
                {"DownloadAll", "Скачивание" },
                {"Saves", "Сохранение"},
                {"Tweaks", "Твики"},
                {"DesSave", "Раздел предназначенный для сохранения системы и некоторых программ."},
                {"DesTweaks", "В этом разделе можно установить компоненты и убрать \"надоевшие\" уведомления брандмауэра."},
                {"Utilities", "Утилиты"},
                {"Launchers", "Лаунчеры"},
                {"Customization", "Кастомизация"},
                {"Miscellaneous", "Разное"},
                {"Download", "Загрузить"},
                {"Run", "Запустить"},
                {"RunAfterDow", "Запускать после скачивания"},
                {"LoadSelected", "Загрузить выбранные"},
                {"DeleteAll", "Удалить все"},
                {"ProgressDow", "Прогресс скачивания"},

                {"DesSDIO", "Лучшая программа для скачивания и установки драйверов."},
                {"DesNVCleanstall", "Позволяет щепетильно настроить пакет драйверов Nvidia."},
                {"DesDDU", "Удаляет драйвера видеокарты и звуковой карты окончательно."},
                {"DesDirectX", "Набор API, разработанных для решения задач."},
                {"DesVCRedist", "Лучший комплексный пакет, содержащий все среды выполнения C++."},
                {"Des7Zip", "Самый быстрый архиватор файлов."},
                {"DesKLiteCodec", "Набор кодеков и утилит для просмотра и обработки аудио- и видеофайлов."},
                {"DesJava", "Вспомогательные библиотеки для некоторых приложений."},
                {"DesLaunchers", "Онлайн-сервис цифрового распространения компьютерных игр."},
                {"DesClassicShell", "Позволяет вернуть прежнее меню «Пуск» для Windows."},
                {"DesQttabbar", "Панель вкладок для проводника."},
                {"DesFastPreview","Отображает изображения в контекстном меню и альтернатива встроенной в Windows."},
                {"DesUXTheme", "Изменяет ваши системные файлы, чтобы можно было использовать посторонние темы."},
                {"DesDiscord", "Бесплатный мессенджер предназначенный для общения."},
                {"DesVirtualBox", "Лучшая программа для использования операционных систем в виртуальной среде."},
                {"DesSandboxie", "Предоставляет пользователям возможность запуска приложений в защищённой оболочке."},
                {"DesRunAfterDow", "Автоматически запускает инсталлятор после загрузки."},
                {"RightUpdate", "Нажатие правой кнопкой мыши обновит программу."},
                {"DownloadVersion",  "Скачанная версия"},
                {"LatestVersion",  "Последняя версия"},
                {"RemoveInstaller",  "Удалить установщик"},
                {"RemoveProgram",  "Удалить программу"},

                {"Select", "Выбрать" },
                {"Remove", "Убрать" },
                {"AllCatalog", "всю категорию"},
                {"RMB","ПКМ"},
                {"DowPathNotAvailable", "Недоступный путь для загрузки"},
                {"StartDow", "Началась загрузка"},
                {"Downloaded", "Скачал"},
                {"UpdateAvailable", "Доступно обновление"},

                {"NoInternet", "Нет доступа к интернету"},
                {"SiteNoConnect", "Не удалось подключиться к серверу"},
                {"FailedStart", $"не удалось запустить.{System.Environment.NewLine}Вероятно, файл поврежден.{System.Environment.NewLine}Хотите удалить?"},
                {"DeleteOld", "Хотите удалить старые версии"},
                {"DialogDow", "Укажите директорию, куда будут загружены программы"},
                {"MessageDeleteAll", "Вы сейчас хотите удалить все файлы, которые загрузили через WT. Продолжить?"},
                {"DeleteProgramStart", "Сначала нужно закрыть программу, а потом уже удалить"},

                {"AllPoints", "все пункты"},
                {"Desktop", "Рабочий стол"},
                {"TaskBar", "Панель задач"},
                {"Personalization", "Персонализация"},
                {"Avatar", "Аватарка"},
                {"Start", "Пуск"},
                {"Explorer", "Проводник"},
                {"System", "Система"},

                {"SelectPathSave", "Перетащите папку с настройками или нажмите здесь"},
                {"SaveDragEnter", "Отпустите"},
                {"Links", "Ссылки"},
                {"SandboxieLink", "Браузер в песочнице"},
                {"SandboxieLinkDes", "Запустить браузер по-умолчанию под контролем Sandboxie"},
                {"SandboxieShell", "Запустить в песочнице (&S)"},

                {"DesDesktop", "Сохраняет вид, ярлыки, папки, значки и все их расположения, и даже название корзины"},
                {"DesTaskBar", "Сохраняет внешний вид, ярлыки, панель быстрого доступа, настройки кнопок и часов"},
                {"DesPersonalization", "Сохраняет экран блокировки, цветовою гамму и настройки для фона"},
                {"DesAvatar", "Сохраняет у всех имеющихся пользователей их аватарки"},
                {"DesStart", "Сохраняет внешний вид, папки, ярлыки с группами и все их расположения. И сохраняет папку автозагрузка."},
                {"DesStartIsBack", "Если установлена StartIsBack++, сохраняет настройки и ярлыки"},
                {"DesExplorer", "Сохраняет папки, которые находятся в быстром доступе"},
                {"DesQTTab", "Если установлен QTTabBar, сохраняет все его настройки"},
                {"DesSystem", "Сохраняет основные настройки в параметрах"},
                {"DesSystemWin10", $" - Планшет{System.Environment.NewLine} - Многозадачность{System.Environment.NewLine} - Общие возможности{System.Environment.NewLine} - Параметры языковой панели{System.Environment.NewLine} - Экранная лупа{System.Environment.NewLine} - Цветные фильтры{System.Environment.NewLine} - Клавиатура и другое"},
                {"DesSystemWin11", $" - Обмен с устройствами поблизости{System.Environment.NewLine} - Многозадачность{System.Environment.NewLine} - Для разработчиков{System.Environment.NewLine} - Параметры языковой панели{System.Environment.NewLine} - Экранная лупа{System.Environment.NewLine} - Цветные фильтры{System.Environment.NewLine} - Клавиатура и другое"},
                {"DesSoundPad", "Сохраняет настройки и категории"},
                {"DesNetLimiter", "Сохраняет полностью настройки и статистику"},
                {"DesGames", "Сохраняет установленные игры"},
                {"DesSettings", "Сохраняет настройки программы"},
                {"DesSteam", "Сохраняет настройки и скачанные игры"},
                {"DesBattleNet", "Сохраняет настройки и установленные игры, только без избранного"},

                {"NotSupported", "Данная функция не поддерживается на вашей системе"},
                {"SaveProgram", "Если не указывать, сохранит рядом с программой"},
                {"Export", "Сохранить настройки"},
                {"Import", "Применить настройки"},
                {"DeleteSave", "Удалить бэкап настроек"},
                {"NothingSelected", "Ничего не выбрано"},
                {"SelectProgram", "Для некоторых программ, нужно закрытие перед импортом. Пока вы не нажмёте OK, действие не начнутся."},
                {"SpecifyRootFolder", "Укажите корневую папку"},
                {"NotSteamFolder", "Указанный путь не является корневым Steam"},

                {"KillExplorer", "Импортировать рабочий стол или пуск, вместе с панелью задач или проводником, невозможно. Это сделано для того, что бы не сломать импорт рабочего стола и пуска"},
                {"DesktopFromDesktop", "Невозможно импортировать рабочий стол, с рабочего стола"},
                {"ErrorCopyFiles", "Не удалось скопировать такие файлы"},
                {"NoSystemFile", "У вас отсутствует основной файл. Рабочий стол и панель задач не будут импортированы в таких условиях."},
                {"NotOneMonitor", "Если вы сейчас будете импортировать рабочий стол. Вам нужно сначала настроить в параметрах Система→Дисплей, идентично как было при экспорте"},
                {"IdenticalFiles", "У вас есть значки с одинаковым именем"},
                {"HideFile", "И у вас отключено отображение расширений"},
                {"PromptDesktop", "Если вы так и оставите, то при импорте, эти значки будут не на своих местах"},
                {"DifferenceCountMonitor", "У вас меньше мониторов, чем было при экспорте"},
                {"DifferenceSizeMonitor", "разрешение отличается от сохранённого"},
                {"DifferenceMonitor", "Исходя из этого, импорт положений значков, будет не правильным"},
                {"DifferenceMonitor2", "Если вы согласны продолжить, жмите"},
                {"ScreenExport", "Сохраняются"},
                {"ScreenImport", "Применяются"},
                {"Screen", "ваши настройки"},
                {"Saved", "Сохранил"},
                {"Applied", "Применил"},
                {"LogoutRequired", "Требуется выход из системы"},
                {"DialogSave", "Укажите директорию, где будет расположена папка с настройками"},
                {"MessageDeleteSave", "Вы уверены, что хотите удалить бэкап настроек?"},
                {"NotSelectFiles", "WT обнаружил, что в пуске есть файлы, которых не было при экспорте. Хотите удалить ненужные файлы из пуска?"},
                {"SelectFiles", "Выбор файлов"},
                {"Delete", "Удалить"},
                {"NoExistsWallPaper", $"Указанный при экспорте путь для обоев, отсутствует. Исходя из этого, у вас фон будет чёрным цветом.{System.Environment.NewLine}Продолжаем?"},
                {"ProcessOnDesktop", $"Вы пытаетесь сделать экспорт/импорт рабочего стола, когда у вас есть запущены процессы"},

                {"RemFirewallNotifi", "Убрать уведомления брандмауэра"},
                {"DesFirewall", "Рекомендую не отключать брандмауэр в Windows 10 и 11."},
                {"Components", "Компоненты для"},
                {"DesNet35", "Нужен для корректной работы некоторых программ и игр."},
                {"DesDirectPlay", "Сетевая библиотека для старых игр."},
                {"OffOnComponent", "Прогресс включения/выключения компонента"},
                {"FailedStartService", "Не удалось запустить службу"},
                {"RestartRequired", "Требуется перезагрузка"},
                {"ExitComponent", "Важно понимать, что процесс вкл/выкл компонента не остановится при закрытии программы, а продолжит работать в фоне."},

                {"Settings", "Настройки"},
                {"RunProgramStartup", "Запускать программу при старте системы"},
                {"DarkTheme", "Тёмная тема"},
                {"CheckVersionStartup", "Проверять при запуске новые версии программ"},
                {"Path", "Путь"},
                {"SelectPathDow", "Укажите путь для скачивания"},
                {"Language", "Язык"},
                {"CheckForUpdates", "Проверка на обновление"},
                {"UpdatedVersion", "Обновленная версия есть. Скачать?"},
                {"NoUpdated", "Обновлений нет"},
                {"About", "О программе"},
                {"DesAbout", "программа, которая экономит твоё время после установки"},
                {"VersionHistory", "История версий"},
                {"Author", "Автор"},
                {"Version", "Версия"},
            };

        /// <summary>
        /// English texts. This table serves every stored code that contains neither UA nor RU, so
        /// it is the one most likely to be reached by an unexpected setting value. Some values,
        /// such as Error, Components, DifferenceMonitor2 and AllCatalog, are sentence fragments
        /// rather than whole sentences. Of these, only Error is completed inside this class, by the
        /// Error method below. Multi-line values use Environment.NewLine in the same places as the
        /// other two tables.
        /// </summary>
        private readonly Dictionary<string, string> Eng
            = new Dictionary<string, string>()
            {
                {"Close", "Сlose"},
                {"Error", "Unexpected error in" },
                {"CopyClipBoard", "Copy to clipboard" },
                {"FolderError",  "Selected path is not available"},
                {"FolderTry",  "Attempt"},
                {"PathDelete",  "If you need to reset the path, click the mouse wheel"},
                {"DiskNull",  "The specified drive is not available. Fix the drive or change the path"},
                {"PathNull",  "The folder could not be found. Check the specified path or change the location"},
                {"DownloadAll", "Downloads" },
                {"Saves", "Saves"},
                {"Tweaks", "Tweaks"},
                {"DesSave", "A section designed to save the system and some programs."},
                {"DesTweaks", "In this section, you can install components and remove \"annoying\" firewall notifications."},
                {"Utilities", "Utilities"},
                {"Launchers", "Launchers"},
                {"Customization", "Customization"},
                {"Miscellaneous", "Miscellaneous"},
                {"Download", "Download"},
                {"Run", "Run"},
                {"RunAfterDow", "Run after download"},
                {"LoadSelected", "Load selected"},
                {"DeleteAll", "Delete All"},
                {"ProgressDow", "Download progress"},

                {"DesSDIO", "The best program for downloading and installing drivers."},
                {"DesNVCleanstall", "Allows you to fine-tune the Nvidia driver package."},
                {"DesDDU", "Removes the video card and sound card drivers, cleanly."},
                {"DesDirectX", "A set of APIs designed to solve problems."},
                {"DesVCRedist", "The best all-in-one package that includes all C++ runtimes."},
                {"Des7Zip", "Fastest file archiver."},
                {"DesKLiteCodec", "A set of codecs and utilities for viewing and processing audio and video files."},
                {"DesJava", "Helper libraries for some applications."},
                {"DesLaunchers", "Online service for digital distribution of computer games."},
                {"DesClassicShell", "Lets you revert to the old Windows Start menu."},
                {"DesQttabbar", "Tab bar for explorer."},
                {"DesFastPreview", "Displays images in the context menu and an alternative to the built-in Windows."},
                {"DesUXTheme", "Modifies your system files so that third-party themes can be used."},
                {"DesDiscord", "Free messenger designed for use by various communities."},
                {"DesVirtualBox", "The best program for using operating systems in a virtual environment."},
                {"DesSandboxie", "Provides users with the ability to run applications in a secure shell."},
                {"DesRunAfterDow", "Automatically starts the installer after downloading."},
                {"RightUpdate", "Right-clicking will update the program."},
                {"DownloadVersion", "Downloaded version" },
                { "LatestVersion", "Latest version"},
                { "RemoveInstaller", "Delete installer"},
                { "RemoveProgram", "Delete program"},

                {"Select", "Select" },
                {"Remove", "Remove" },
                {"AllCatalog", "all category"},
                {"RMB","RMB"},
                {"DowPathNotAvailable", "The download path is not available"},
                {"StartDow", "Download started" },
                {"Downloaded", "Downloaded" },
                {"UpdateAvailable", "Update available"},

                {"NoInternet", "No internet access"},
                {"SiteNoConnect", "Failed to connect to server"},
                {"FailedStart", $"failed to start.{System.Environment.NewLine}The file is probably corrupt.{System.Environment.NewLine}Do you want to delete it?"},
                {"DeleteOld", "Want to uninstall old versions"},
                {"DialogDow", "Specify the directory where the programs will be downloaded"},
                {"MessageDeleteAll", "You now want to delete all files that you downloaded through WT. Continue?"},
                {"DeleteProgramStart", "First, you need to close the program, and then delete it"},

                {"AllPoints", "all items"},
                {"Desktop", "Desktop"},
                {"TaskBar", "Taskbar"},
                {"Personalization", "Personalization"},
                {"Avatar", "Avatar"},
                {"Start", "Start"},
                {"Explorer", "Explorer"},
                {"System", "System"},

                {"SelectPathSave", "Drag and drop settings folder or click here"},
                {"SaveDragEnter", "Release"},
                {"Links", "Links"},
                {"SandboxieLink", "Sandboxed Web Browser"},
                {"SandboxieLinkDes", "Run the default web browser under the supervision of Sandboxie"},
                {"SandboxieShell", "Run &Sandboxed"},

                {"DesDesktop", "Saves the view, labels, folders, icons and all their locations, and even the name of the trash"},
                {"DesTaskBar", "Saves appearance, shortcuts, quick access bar, button and clock settings"},
                {"DesPersonalization", "Saves the lock screen, colors and settings for the background"},
                {"DesAvatar", "Saves all existing users their avatars"},
                {"DesStart", "Saves appearance, folders, labels with groups and all their locations. And saves the autoload folder."},
                {"DesStartIsBack", "If StartIsBack++ is installed, save settings and shortcuts"},
                {"DesExplorer", "Saves folders that are in quick access"},
                {"DesQTTab", "If QTTabBar is installed, saves all its settings"},
                {"DesSystem", "Saves basic settings in options"},
                {"DesSystemWin10", $" - Tablet{System.Environment.NewLine} - Multitasking{System.Environment.NewLine} - Shared experiences{System.Environment.NewLine} - Language bar options{System.Environment.NewLine} - Magnifier{System.Environment.NewLine} - Color filters{System.Environment.NewLine} - Keyboard and other"},
                {"DesSystemWin11", $" - Nearby sharing{System.Environment.NewLine} - Multitasking{System.Environment.NewLine} - For developers{System.Environment.NewLine} - Language bar options{System.Environment.NewLine} - Magnifier{System.Environment.NewLine} - Color filters{System.Environment.NewLine} - Keyboard and other"},
                {"DesSoundPad", "Stores settings and categories"},
                {"DesNetLimiter", "Saves full settings and statistics"},
                {"DesGames", "Saves installed games"},
                {"DesSettings", "Saves program settings"},
                {"DesSteam", "Saves settings and downloaded games"},
                {"DesBattleNet", "Saves settings and installed games, only without favorites"},

                {"NotSupported", "This feature is not supported on your system"},
                {"SaveProgram", "If not specified, save next to the program"},
                {"Export", "Save settings"},
                {"Import", "Apply settings"},
                {"DeleteSave", "Delete settings backup"},
                {"NothingSelected", "Nothing selected"},
                {"SelectProgram", "For some programs, you need to close it before importing. Until you click OK, the action will not start."},
                {"SpecifyRootFolder", "Specify the root folder"},
                {"NotSteamFolder", "The specified path is not the Steam root"},

                {"KillExplorer", "It is not possible to import the desktop or start, along with the taskbar or explorer. This is done so as not to break the import of the desktop and startup"},
                {"DesktopFromDesktop", "Cannot import desktop from desktop"},
                {"ErrorCopyFiles", "Failed to copy such files"},
                {"NoSystemFile", "You are missing the main file. The desktop and taskbar will not be imported under these conditions."},
                {"NotOneMonitor", "If you now import the desktop. You need to first configure in the System→Display parameters, identical to how it was when exporting"},
                {"IdenticalFiles", "You have icons with the same name"},
                {"HideFile", "And you have disabled extensions"},
                {"PromptDesktop", "If you leave it this way, then when importing, these icons will be out of place"},
                {"DifferenceCountMonitor", "You have fewer monitors than when you exported"},
                {"DifferenceSizeMonitor", "the resolution is different from the saved one"},
                {"DifferenceMonitor", "Based on this, importing icon positions will not be correct"},
                {"DifferenceMonitor2", "If you agree to continue, click"},
                {"ScreenExport", "Export"},
                {"ScreenImport","Import" },
                {"Screen", "your settings"},
                {"Saved", "Saved"},
                {"Applied", "Applied"},
                {"LogoutRequired", "Logout required"},
                {"DialogSave", "Specify the directory where the settings folder will be located"},
                {"MessageDeleteSave", "Are you sure you want to delete the settings backup?"},
                {"NotSelectFiles", "WT discovered that there were files in the start that were not there during export. Want to remove unnecessary files from startup?"},
                {"SelectFiles", "Select Files"},
                {"Delete", "Delete"},
                {"NoExistsWallPaper", $"The path for the wallpaper specified during export is missing. Based on this, your background will be black.{System.Environment.NewLine}Continue?"},
                {"ProcessOnDesktop", $"You are trying to do a desktop export/import when you have processes running"},

                {"RemFirewallNotifi", "Remove firewall notifications"},
                {"DesFirewall", "I recommend not disabling the firewall in Windows 10 and 11."},
                {"Components", "Components for" },
                {"DesNet35", "Needed for the correct operation of some programs and games." },
                {"DesDirectPlay", "Network library for old games." },
                {"OffOnComponent", "Component enable/disable progress" },
                {"FailedStartService", "Failed to start service" },
                {"RestartRequired", "Restart required" },
                {"ExitComponent", "It is important to understand that the process of enabling/disabling a component will not stop when the program is closed, but will continue to work in the background." },

                {"Settings", "Settings"},
                {"RunProgramStartup", "Run the program at system startup"},
                {"DarkTheme", "Dark theme"},
                {"CheckVersionStartup", "Check new versions of programs at startup"},
                {"Path", "Path"},
                {"SelectPathDow", "Specify the download path"},
                {"Language", "Language"},
                {"CheckForUpdates", "Check for updates"},
                {"UpdatedVersion", "There is an updated version. Download?"},
                {"NoUpdated", "No updates"},
                {"About", "About the program"},
                {"DesAbout", "a program that saves you time after installing"},
                {"VersionHistory", "Version history"},
                {"Author", "Author"},
                {"Version", "Version"},
            };

        #region helper class

        /// <summary>
        /// Each property and method below calls Translate on every access rather than caching its
        /// result. After Change, the next read therefore returns the new language, and each read
        /// also re-reads the saved setting. Several property names differ from the keys they read,
        /// so check the key on the right-hand side, not the property name, when renaming or adding
        /// keys.
        /// </summary>
        public string PathDelete => Translate("PathDelete");
        /// <summary>
        /// Reads the RemoveInstaller key; in English this is "Delete installer".
        /// </summary>
        public string RemoveInstaller => Translate("RemoveInstaller");
        /// <summary>
        /// Reads the RemoveProgram key; in English this is "Delete program".
        /// </summary>
        public string RemoveProgram => Translate("RemoveProgram");

        /// <summary>
        /// The Description properties read keys with the Des prefix. DescriptionGames reads
        /// DesGames, which in English is "Saves installed games".
        /// </summary>
        public string DescriptionGames => Translate("DesGames");
        /// <summary>
        /// Reads DesSettings; in English this is "Saves program settings".
        /// </summary>
        public string DescriptionSettings => Translate("DesSettings");
        /// <summary>
        /// Reads DesLaunchers; in English this is "Online service for digital distribution of
        /// computer games".
        /// </summary>
        public string DescriptionLaunchers => Translate("DesLaunchers");

        /// <summary>
        /// Reads StartDow; in English this is "Download started", with no name appended.
        /// </summary>
        public string StartDow => Translate("StartDow");

        /// <summary>
        /// AllCatalog and AllPoints are lowercase in all three tables ("all category" and "all
        /// items" in English). They read as the tail of a phrase rather than as standalone labels.
        /// </summary>
        public string AllCatalog => Translate("AllCatalog");
        public string AllPoints => Translate("AllPoints");

        /// <summary>
        /// Select and Remove read keys with the same names; in English they are "Select" and
        /// "Remove", in Russian "Выбрать" and "Убрать".
        /// </summary>
        public string Select => Translate("Select");
        public string Remove => Translate("Remove");

        /// <summary>
        /// Reads SelectPathSave, the prompt to drag a settings folder in or click; in English this
        /// is "Drag and drop settings folder or click here".
        /// </summary>
        public string SelectPathSave => Translate("SelectPathSave");
        /// <summary>
        /// Reads SelectPathDow; in English this is "Specify the download path".
        /// </summary>
        public string SelectPathDow => Translate("SelectPathDow");

        /// <summary>
        /// Reads Download; in English this is "Download", and in Ukrainian "Загрузити".
        /// </summary>
        public string Download => Translate("Download");
        /// <summary>
        /// Reads the Run key, not Start: in English it returns "Run". The Start key, the Start-menu
        /// title, is read by NameStart below. Keep the two properties apart when renaming keys, or
        /// a button label and a category name would swap.
        /// </summary>
        public string Start => Translate("Run");
        /// <summary>
        /// Joins the translated word and the name with a single space. With English selected and
        /// the name "7-Zip", the result is "Downloaded 7-Zip". A null name adds nothing after the
        /// space, because string concatenation treats null as empty.
        /// </summary>
        public string Downloaded(string name) => Translate("Downloaded") + " " + name;
        /// <summary>
        /// Uses " - " as the separator. With English and "7-Zip" this gives "Update available -
        /// 7-Zip"; with Ukrainian it gives "Доступне оновлення - 7-Zip".
        /// </summary>
        public string UpdateText(string name) => Translate("UpdateAvailable") + " - " + name;
        /// <summary>
        /// The translated prefix, a space, then the name. With English, Error("Download") gives
        /// "Unexpected error in Download". The prefix has no trailing punctuation in any table, so
        /// the name finishes the sentence.
        /// </summary>
        public string Error(string name) => Translate("Error") + " " + name;

        /// <summary>
        /// The Name properties give the titles of the save categories whose descriptions use the
        /// Des keys. Each reads the key without the Name prefix; for example, NameDesktop reads
        /// Desktop, which is "Desktop" in English.
        /// </summary>
        public string NameDesktop => Translate("Desktop");
        /// <summary>
        /// Reads TaskBar; the English text is "Taskbar", spelled with a lowercase b unlike the key.
        /// </summary>
        public string NameTaskBar => Translate("TaskBar");
        /// <summary>
        /// Reads Personalization; its description text lives under DesPersonalization.
        /// </summary>
        public string NamePersonalization => Translate("Personalization");
        /// <summary>
        /// Reads Avatar; its description text lives under DesAvatar.
        /// </summary>
        public string NameAvatar => Translate("Avatar");
        /// <summary>
        /// Reads the Start key, the Start-menu title, unlike the Start property above, which reads
        /// Run.
        /// </summary>
        public string NameStart => Translate("Start");
        /// <summary>
        /// Reads Explorer; in English this is "Explorer", and in Russian "Проводник".
        /// </summary>
        public string NameExplorer => Translate("Explorer");
        /// <summary>
        /// Reads System. Its description is split across DesSystem and either DesSystemWin10 or
        /// DesSystemWin11, and choosing between those two is not done here.
        /// </summary>
        public string NameSystem => Translate("System");

        /// <summary>
        /// Looks up key in the table for the saved language, reading the setting on every call. An
        /// unknown key throws KeyNotFoundException rather than returning an empty string. Check new
        /// keys against all three tables.
        /// </summary>
        public string Translate(string key)
        {
            // Read once into a local so that both Contains tests below see the same value, even if
            // the setting changes between them. If Language ever returned null, the first Contains
            // call would throw NullReferenceException.
            string language = RegValue.GetInstance.Language;

            // An ordinal, case-sensitive substring test. "UA" selects Ukrainian, while "ua" does
            // not and falls through to English. This test runs first, so it wins whenever the
            // stored value also contains "RU".
            if (language.Contains(UA))
                return Ua[key];

            // Reached only when no "UA" was found. A stored "RU" selects the Russian table; "ru"
            // in lowercase does not.
            if (language.Contains(RU))
                return Ru[key];

            // The fallback for every other value. "ENG" passes both tests above and lands here, as
            // does any unrecognised code. If the key is absent from the table chosen above, the
            // indexer throws KeyNotFoundException, and the other two tables are not consulted.
            return Eng[key];
        }

        #endregion
    }
}
