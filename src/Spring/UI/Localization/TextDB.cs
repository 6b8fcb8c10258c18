/*
 * Supplies user-interface text in a chosen language. Each language has its own 112-slot string
 * table, indexed by the integer value of a StringID, built on first use and cached in a static
 * field. SetLanguage only records the language. GetText first calls CheckAndInitialize, which
 * builds the current language's table if its field is still null, then switches on the same
 * language to pick that table and index it. Both switches send any Language value they do not list
 * to English, and that agreement keeps GetText from indexing a null table.
 */
using System;
using System.Linq;

using SEngine.Localization;

namespace Spring.UI.Localization
{
    /// <summary>
    /// Every member is static, so the class is a process-wide lookup with no instances; the chosen
    /// language and every table built so far are shared by all callers. Nothing locks these fields.
    /// Two threads making the first lookup in the same language can each run the builder, and the
    /// later assignment simply replaces the earlier array. The two arrays hold identical contents
    /// because each Init method always writes the same literals to the same slots.
    /// </summary>
    internal class TextDB
    {
        /// <summary>
        /// Holds the enum's zero value until SetLanguage runs. A lookup made before any SetLanguage
        /// call resolves against whichever member has value zero, or against English through the
        /// default branches if no listed member has that value. Both switches read this field, so
        /// it must not change between the build step and the index step in GetText. A change from
        /// another thread in that gap could select a table that was never built and is still null.
        /// </summary>
        private static Language CurrentLanguage;
        
        /// <summary>
        /// Each of these twelve fields caches one language's table and stays null until the first
        /// GetText call made while that language is current. A built table is never released or
        /// rebuilt. After the first lookup, each further lookup in that language costs one array
        /// index, and memory grows by at most one table per language actually used during the
        /// process.
        /// </summary>
        private static String[] English;
        private static String[] French;
        private static String[] Japanese;
        private static String[] Spanish;
        private static String[] Russian;
        private static String[] German;
        private static String[] Italian;
        /// <summary>
        /// The two Chinese tables are separate fields with separate builders, so each is built on
        /// its own first use. Selecting one never builds the other, even though both index their
        /// entries by the same StringID values.
        /// </summary>
        private static String[] Chinese_Simplified;
        private static String[] Chinese_Traditional;
        private static String[] Korean;
        private static String[] Portuguese;
        /// <summary>
        /// A new language needs four things: a field here, a builder returning a 112-slot array, a
        /// case in CheckAndInitialize and a matching case in GetText. Without the
        /// CheckAndInitialize case, the default branch builds English instead, and GetText indexes
        /// the new field while it is still null, throwing NullReferenceException. Without the
        /// GetText case, lookups read the English field, which is non-null only if an earlier
        /// English lookup built it.
        /// </summary>
        private static String[] Vietnamese;

        /// <summary>
        /// Builds the Simplified Chinese table. It allocates the array, writes one literal per
        /// StringID at the slot given by the ID's integer value, and returns the array for
        /// CheckAndInitialize to store. The order of the assignments has no effect, because each
        /// writes its own slot. If an ID were assigned twice, the later text would overwrite the
        /// earlier one in place.
        /// </summary>
        private static string[] InitChineseSimplified() {
            // 112 slots cover integer IDs 0 through 111. An ID whose value is 112 or more throws
            // IndexOutOfRangeException on its assignment. The exception leaves the method before
            // the return, so the caching field stays null and every later lookup in this language
            // repeats the build and throws again. Slots that no assignment reaches stay null, and
            // GetText hands that null back to its caller.
            String[] csl = new String[112];

            // Entries carry no language tag of their own. A slot's language is decided only by
            // which array holds it, so the same literal can sit at the same ID in several tables
            // without conflict.
            csl[(int)StringID.OK] = "OK";
            csl[(int)StringID.Cancel] = "取消";
            csl[(int)StringID.CloudSave] = "云端存档";
            csl[(int)StringID.CloudSaveSuccess] = "云端存档成功。";
            csl[(int)StringID.CloudSaveFailed] = "云端存档失败。";
            csl[(int)StringID.LoadSuccess] = "装载成功。";
            csl[(int)StringID.LoadFailed] = "装载失败。";
            csl[(int)StringID.SaveToCloud] = "云端存档";
            csl[(int)StringID.SaveFromCloud] = "云端装载";
            // This text holds two composite-format placeholders, and the table returns it
            // unformatted. A caller that passes it to String.Format must supply two arguments. For
            // example, String.Format(text, a, b) puts a at {0} and b at {1}. Supplying only a
            // throws FormatException, because {1} then refers to an argument that does not exist.
            csl[(int)StringID.CloudSaveRequireSignIn] = "你必须登录{0}或{1}才能用云端存档。";
            csl[(int)StringID.UseGoogleDrive] = "使用云端硬盘";
            csl[(int)StringID.SavedInCloud] = "从云端存档";
            csl[(int)StringID.UsingSavedInCloud] = "目前云端存档";
            csl[(int)StringID.UseCloudSave] = "使用云端存档";
            // Service names in this text and the ones near it are literal characters, not
            // placeholders. They appear exactly as written, whatever arguments a caller later
            // supplies.
            csl[(int)StringID.LoginToFacebook] = "登录Facebook来加Facebook的朋友";
            csl[(int)StringID.LoginToICloud] = "登录iCloud来用这个功能";
            csl[(int)StringID.WaitingForServerConnection] = "服务器发生故障，请稍后再尝试。";

            // The block starting here holds the friend-code, display-name and error-message IDs.
            // Blank lines between blocks only group the source and have no effect on which slot an
            // entry lands in.
            csl[(int)StringID.AddFriends] = "添加好友";
            csl[(int)StringID.LinkedAccounts] = "链接户头";
            csl[(int)StringID.FriendCode_1] = "好友数码";
            csl[(int)StringID.FriendCode_2] = "玩家好友数码";
            csl[(int)StringID.AddFriendFromCode] = "数码添加好友";
            csl[(int)StringID.AddFriendsCaption] = "打入好友数码，并添加好友";
            csl[(int)StringID.AccountAndFriends] = "户头与好友";
            csl[(int)StringID.NoCodeYet] = "未分配数码";
            // DisplayName_1 and DisplayName_2 are distinct IDs with distinct slots. A numeric
            // suffix on an ID name implies nothing about adjacency or arithmetic between the two
            // integer values; each slot is reached only through its own enum member.
            csl[(int)StringID.DisplayName_1] = "显示名字";
            csl[(int)StringID.DisplayName_2] = "现显示名字";
            csl[(int)StringID.PickADisplayName] = "选择新显示名字";
            csl[(int)StringID.ChangeDisplayName] = "改变名字";
            csl[(int)StringID.Remove] = "删除好友";
            csl[(int)StringID.IsRemoved] = "已成功删除好友";
            csl[(int)StringID.AddFriend] = "添加好友";
            csl[(int)StringID.UserNotExist] = "此账号不存在";
            csl[(int)StringID.Added] = "添加成功";
            csl[(int)StringID.Waiting] = "请稍等";
            csl[(int)StringID.NoInternet] = "抱歉！未能连接网络！";
            csl[(int)StringID.TimeOut] = "抱歉！服务器无法及时回复。";
            csl[(int)StringID.AldezoUnreachable] = "抱歉！无法连上服务器。";
            csl[(int)StringID.UnkownError] = "抱歉！发生了不明故障。";
            // Long texts stay single literals. The class applies no wrapping, truncation or
            // measuring, so any line breaking depends entirely on whatever displays the returned
            // string.
            csl[(int)StringID.NotSignedInToServer] = "没有登录Pixona服务器！请登录任何一个游戏或社交平台来用这个功能。";
            csl[(int)StringID.CloudSaveEmpty] = "你的云端存档里面是空的";
            csl[(int)StringID.SignInToGPG] = "请登录谷歌游戏来用这个功能";

            csl[(int)StringID.ContactUs] = "联络我们";

            csl[(int)StringID.Friends] = "朋友";
            csl[(int)StringID.Options] = "设置";
            csl[(int)StringID.Language] = "语言";
            csl[(int)StringID.Sound] = "音量";
            csl[(int)StringID.Credits] = "致谢名单";
            csl[(int)StringID.PickALanguage] = "选择语言";
            csl[(int)StringID.SoundSettings] = "音量设置";
            // The numbered story IDs are independent keys. The fourth one is written after
            // VisitStore and Unlock, which changes nothing, because the slot comes from the ID's
            // value and not from its position in the source.
            csl[(int)StringID.TLVStory_1] = "下载与玩《最后的维京人》 来连接你的Pixona帐户！";
            csl[(int)StringID.TLVStory_2] = "你的Pixona帐户连接了《最后的维京人》！";
            csl[(int)StringID.TLVStory_3] = "谢谢你把Pixona帐户连接了《最后的维京人》！ 作为奖励，你可以解放与玩新角色：耶力克·血斧。";
            csl[(int)StringID.VisitStore] = "去商店";
            csl[(int)StringID.Unlock] = "开锁";
            csl[(int)StringID.TLVStory_4] = "谢谢你把Pixona帐户连接了《最后的维京人》！ 请等一下再回来解放新角色：耶力克·血斧。";
            csl[(int)StringID.View] = "观看";
            csl[(int)StringID.Quit] = "退出";

            // CLAN
            csl[(int)StringID.SocialLogin] = "社交登录";
            // Entries from here down sit under the clan marker comment. SocialLogin, written just
            // before this entry, belongs to the same table and is indexed the same way as every
            // other entry; the marker is only a source grouping.
            csl[(int)StringID.Clans] = "公会";
            csl[(int)StringID.Request] = "请求入会";
            csl[(int)StringID.Create] = "创建公会";
            csl[(int)StringID.Browse] = "查看公会";
            csl[(int)StringID.ViewClan] = "公会信息";
            csl[(int)StringID.FindClanByID] = "查询公会ID";
            csl[(int)StringID.GameServicesHeader] = "游戏服务";
            // The placeholder opens this text. The same ID puts its placeholder in different
            // positions in different languages. Callers therefore have to pass the value in and
            // let each language's text place it, instead of concatenating the value before or
            // after the returned string.
            csl[(int)StringID.KickFail] = "{0}逐出失敗，因为他还在公会里";

            csl[(int)StringID.EnterClanCode] = "打入公会数码";
            csl[(int)StringID.GotoLogin] = "去登录网页";
            csl[(int)StringID.CreateClanSuccess] = "公会创建成功! ";
            csl[(int)StringID.CreateClanFailed] = "公会创建失敗!";
            // Confirmation texts take one placeholder for the name being acted on. Everything
            // around the placeholder is returned untouched, and formatting replaces only the
            // braces and the digit between them.
            csl[(int)StringID.ConfirmCreateClan] = "確定要注册公会{0}?";

            csl[(int)StringID.Join] = "加入";
            csl[(int)StringID.InviteFriend] = "邀请朋友进公会";
            csl[(int)StringID.Invite] = "邀请";
            csl[(int)StringID.Kick] = "逐出公会";
            csl[(int)StringID.Modify] = "更改";
            csl[(int)StringID.GameCenters] = "游戏服务";
            csl[(int)StringID.LinkedGames] = "连接游戏";

            csl[(int)StringID.Promote] = "变更职位";
            // The tilde before {0} is ordinary text to this class. It is stored and returned
            // verbatim, and any meaning it carries comes from code outside this class that
            // consumes the string.
            csl[(int)StringID.DetailClanMember] = "选择对~{0}做些什么? ";
            csl[(int)StringID.LeaveClanSuccess] = "退出公会成功!";
            csl[(int)StringID.LeaveClanFailed] = "退出公会失敗！";
            csl[(int)StringID.ConfirmLeaveClan] = "確定要退出公会？";
            csl[(int)StringID.CantFindClan] = "无法找到公会";

            csl[(int)StringID.JoinClanSuccess] = "公会加入成功！";
            csl[(int)StringID.JoinClanFailed] = "公会加入失败！";
            csl[(int)StringID.ChangeNameSuccess] = "成功! 新显示名字现在是~{0}";
            csl[(int)StringID.ChangeNameFailed] = "改变名字失败，请稍后再试！";
            csl[(int)StringID.NoServerConnection] = "抱歉！服务器无法连接！";
            csl[(int)StringID.ConfirmChangeName] = "确定要把名字改成~{0}吗?";
            csl[(int)StringID.ChangeName] = "改变名字";
            csl[(int)StringID.NoConnection] = "服务器无法连接，请稍后再试！";
            // This text also holds a single {0}. Formatted with one argument, as in
            // String.Format(text, name), the name replaces the placeholder and the rest of the
            // wording stays as authored.
            csl[(int)StringID.FriendIsAdded] = "{0}已经加入";
            csl[(int)StringID.Logout] = "登出";
            csl[(int)StringID.FacebookLogout] = "登出Facebook?";
            csl[(int)StringID.SelectFriendsToAdd] = "选择朋友添加";
            csl[(int)StringID.MemberCount] = "会员人数";
            csl[(int)StringID.Leader] = "领导";
            csl[(int)StringID.Member] = "会员";

            csl[(int)StringID.ConnectWithUs] = "联系我们";

            csl[(int)StringID.GameLinked] = "游戏已连结";
            csl[(int)StringID.SignInHeader] = "登录";

            // FTLLinked and FTLLink are separate IDs, each with its own slot and one placeholder.
            // The table stores whatever literal each slot is given, whether or not two slots hold
            // equal strings, and a lookup never compares entries.
            csl[(int)StringID.FTLLinked] = "下载与玩{0}来连结帐户！";
            csl[(int)StringID.FTLLink] = "下载与玩{0}来连结帐户！";

            csl[(int)StringID.SaveToiCloud] = "保存到iCloud";
            csl[(int)StringID.LoadFromiCloud] = "从iCloud下载";
            csl[(int)StringID.PleaseWait] = "请稍等一下";
            csl[(int)StringID.UseTouch] = "请使用触摸屏实现此功能。";

            csl[(int)StringID.Refresh] = "刷新";
            csl[(int)StringID.UserNotFound] = "无法找到使用此代码的用户。";

            csl[(int)StringID.WhoWeAre] = "我们是谁？";

            // The array goes back to CheckAndInitialize, which stores it in the Chinese_Simplified
            // field. This method never touches that field itself, so calling it directly would
            // allocate and fill a fresh array every time, without any caching.
            return csl;
        }

        /// <summary>
        /// Builds the Traditional Chinese table with the same slot layout as the simplified one, so
        /// a given ID reads the matching slot in either array. Each table is built independently,
        /// and the two share no array.
        /// </summary>
        private static string[] InitChineseTraditional() {
            // Each builder allocates its own array of the same 112 length. The lengths must stay
            // equal, because one StringID has to be a valid index in every table the current
            // language might select.
            String[] cht = new String[112];

            cht[(int)StringID.OK] = "OK";
            cht[(int)StringID.Cancel] = "取消";
            cht[(int)StringID.CloudSave] = "雲端存檔";
            cht[(int)StringID.CloudSaveSuccess] = "雲端存檔成功。";
            cht[(int)StringID.CloudSaveFailed] = "雲端存檔失敗。";
            cht[(int)StringID.LoadSuccess] = "裝載成功。";
            cht[(int)StringID.LoadFailed] = "裝載失敗。";
            cht[(int)StringID.SaveToCloud] = "雲端存檔";
            cht[(int)StringID.SaveFromCloud] = "雲端裝載";
            // Like its counterparts in the other tables, this text has {0} and {1}. A caller can
            // therefore format it with the same two arguments whichever language is current.
            cht[(int)StringID.CloudSaveRequireSignIn] = "你必須登錄{0}或{1}才能用雲端存檔。";
            cht[(int)StringID.UseGoogleDrive] = "使用雲端硬盤";
            cht[(int)StringID.SavedInCloud] = "從雲端存檔";
            cht[(int)StringID.UsingSavedInCloud] = "目前云端存檔";
            cht[(int)StringID.UseCloudSave] = "使用雲端存檔";
            cht[(int)StringID.LoginToFacebook] = "登錄Facebook來加Facebook的朋友";
            cht[(int)StringID.LoginToICloud] = "登錄iCloud來用這個功能";
            cht[(int)StringID.WaitingForServerConnection] = "服務器發生故障，請稍後再嘗試。";

            cht[(int)StringID.AddFriends] = "添加好友";
            cht[(int)StringID.LinkedAccounts] = "鏈接戶頭";
            cht[(int)StringID.FriendCode_1] = "好友數碼";
            cht[(int)StringID.FriendCode_2] = "玩家好友數碼";
            cht[(int)StringID.AddFriendFromCode] = "數碼添加好友";
            cht[(int)StringID.AddFriendsCaption] = "打入好友數碼，並添加好友";
            cht[(int)StringID.AccountAndFriends] = "戶頭與好友";
            cht[(int)StringID.NoCodeYet] = "未分配數碼";
            cht[(int)StringID.DisplayName_1] = "顯示名字";
            cht[(int)StringID.DisplayName_2] = "現顯示名字";
            cht[(int)StringID.PickADisplayName] = "選擇新顯示名字";
            cht[(int)StringID.ChangeDisplayName] = "改變名字";
            cht[(int)StringID.Remove] = "刪除好友";
            cht[(int)StringID.IsRemoved] = "已成功刪除好友";
            cht[(int)StringID.AddFriend] = "添加好友";
            cht[(int)StringID.UserNotExist] = "此賬號不存在";
            cht[(int)StringID.Added] = "添加成功";
            cht[(int)StringID.Waiting] = "請稍等";
            cht[(int)StringID.NoInternet] = "抱歉！未能連接網絡！";
            cht[(int)StringID.TimeOut] = "抱歉！服務器無法及時回复。";
            cht[(int)StringID.AldezoUnreachable] = "抱歉！無法連上服務器。";
            cht[(int)StringID.UnkownError] = "抱歉！發生了不明故障。";
            cht[(int)StringID.NotSignedInToServer] = "沒有登錄Pixona服務器！請登錄任何一個遊戲或社交平台來用這個功能";
            cht[(int)StringID.CloudSaveEmpty] = "你的雲端存檔裡面是空的";
            cht[(int)StringID.SignInToGPG] = "請登錄谷歌遊戲來用這個功能";

            cht[(int)StringID.ContactUs] = "聯絡我們";

            cht[(int)StringID.Friends] = "朋友";
            cht[(int)StringID.Options] = "設置";
            cht[(int)StringID.Language] = "語言";
            cht[(int)StringID.Sound] = "音量";
            cht[(int)StringID.Credits] = "致謝名單";
            cht[(int)StringID.PickALanguage] = "選擇語言";
            cht[(int)StringID.SoundSettings] = "音量設置";
            cht[(int)StringID.TLVStory_1] = "下載與玩《最後的維京人》 來連接你的Pixona帳戶！";
            cht[(int)StringID.TLVStory_2] = "你的Pixona帳戶連接了《最後的維京人》！";
            cht[(int)StringID.TLVStory_3] = "謝謝你把Pixona帳戶連接了《最後的維京人》！ 作為獎勵，你可以解放與玩新角色：耶力克·血斧。";
            cht[(int)StringID.VisitStore] = "去商店";
            cht[(int)StringID.Unlock] = "開鎖";
            cht[(int)StringID.TLVStory_4] = "謝謝你把Pixona帳戶連接了《最後的維京人》！ 請等一下再回來解放新角色：耶力克·血斧。";
            cht[(int)StringID.View] = "觀看";
            cht[(int)StringID.Quit] = "退出";

            // CLAN
            cht[(int)StringID.SocialLogin] = "社交登錄";
            cht[(int)StringID.Clans] = "公會";
            cht[(int)StringID.Request] = "請求入會";
            cht[(int)StringID.Create] = "創建公會";
            cht[(int)StringID.Browse] = "查看公會";
            cht[(int)StringID.ViewClan] = "公會信息";
            cht[(int)StringID.FindClanByID] = "查詢公會ID";
            cht[(int)StringID.GameServicesHeader] = "遊戲服務";
            // Text in the tables can use any script. C# strings hold UTF-16 code units, so these
            // literals are kept exactly as written and returned with no conversion step between
            // the array and the caller.
            cht[(int)StringID.KickFail] = "{0}逐出失敗，因為他還在公會裡";

            cht[(int)StringID.EnterClanCode] = "打入公會數碼";
            cht[(int)StringID.GotoLogin] = "去登錄網頁";
            cht[(int)StringID.CreateClanSuccess] = "公會創建成功!";
            cht[(int)StringID.CreateClanFailed] = "公會創建失敗!";
            cht[(int)StringID.ConfirmCreateClan] = "確定要註冊公會{0}?";

            cht[(int)StringID.Join] = "加入";
            cht[(int)StringID.InviteFriend] = "邀請朋友進公會";
            cht[(int)StringID.Invite] = "邀請";
            cht[(int)StringID.Kick] = "逐出公會";
            cht[(int)StringID.Modify] = "更改";
            cht[(int)StringID.GameCenters] = "遊戲服務";
            cht[(int)StringID.LinkedGames] = "連接遊戲";

            cht[(int)StringID.Promote] = "變更職位";
            cht[(int)StringID.DetailClanMember] = "選擇對~{0}做些什麼?";
            cht[(int)StringID.LeaveClanSuccess] = "退出公會成功!";
            cht[(int)StringID.LeaveClanFailed] = "退出公會失敗！";
            cht[(int)StringID.ConfirmLeaveClan] = "確定要退出公會？";
            cht[(int)StringID.CantFindClan] = "無法找到公會";

            cht[(int)StringID.JoinClanSuccess] = "公會加入成功！";
            cht[(int)StringID.JoinClanFailed] = "公會加入失敗！";
            cht[(int)StringID.ChangeNameSuccess] = "成功! 新顯示名字現在是~{0}";
            cht[(int)StringID.ChangeNameFailed] = "改變名字失敗，請稍後再試！";
            cht[(int)StringID.NoServerConnection] = "抱歉！服務器無法連接！";
            cht[(int)StringID.ConfirmChangeName] = "確定要把名字改成~{0}嗎?";
            cht[(int)StringID.ChangeName] = "改變名字";
            cht[(int)StringID.NoConnection] = "服務器無法連接，請稍後再試！";
            cht[(int)StringID.FriendIsAdded] = "{0}已經加入";
            cht[(int)StringID.Logout] = "登出";
            cht[(int)StringID.FacebookLogout] = "登出Facebook?";
            cht[(int)StringID.SelectFriendsToAdd] = "選擇朋友添加";
            cht[(int)StringID.MemberCount] = "會員人數";
            cht[(int)StringID.Leader] = "領導";
            cht[(int)StringID.Member] = "會員";

            cht[(int)StringID.ConnectWithUs] = "聯繫我們";

            cht[(int)StringID.GameLinked] = "遊戲已連結";
            cht[(int)StringID.SignInHeader] = "登錄";

            // Each language's text for an ID is written on its own. Two IDs may read alike in one
            // table and differ in another. Lookups never compare entries or fall back from one
            // table to another.
            cht[(int)StringID.FTLLinked] = "恭喜！成功將游戲鏈接到{0}！";
            cht[(int)StringID.FTLLink] = "下載與玩{0}來連結帳戶！";

            cht[(int)StringID.SaveToiCloud] = "保存到iCloud";
            cht[(int)StringID.LoadFromiCloud] = "從iCloud下載";
            cht[(int)StringID.PleaseWait] = "請稍等一下";
            cht[(int)StringID.UseTouch] = "請使用觸摸屏實現此功能。";

            cht[(int)StringID.Refresh] = "刷新";
            cht[(int)StringID.UserNotFound] = "無法找到使用此代碼的用戶。";

            cht[(int)StringID.WhoWeAre] = "我們是誰？";

            return cht;
        }

        #region Changing and recieving language
        /// <summary>
        /// Only records the choice; no table is built here. Switching languages is therefore cheap,
        /// and the cost of building moves to the next GetText. Tables built for earlier languages
        /// stay cached, so switching back needs no rebuild. Any Language value is accepted,
        /// including values the switches do not list, and both switches treat those as English.
        /// </summary>
        internal static void SetLanguage(Language lang)
        {
            // A plain static write with no synchronization. A GetText call running on another
            // thread can see this change between its build step and its index step, so the
            // language it built for may differ from the one it reads.
            CurrentLanguage = lang;
        }

        /// <summary>
        /// Returns the text for id in the current language. It first ensures the current table
        /// exists, then switches on the same field to pick the array and indexes it with the ID's
        /// integer value. A slot left null in the current table returns null rather than another
        /// language's text. An id outside 0..111 throws IndexOutOfRangeException: for example,
        /// (StringID)112 passes the build step, which ignores id, and throws on the index.
        /// </summary>
        internal static string GetText(StringID id)
        {
            // Must run before the switch below. On the first lookup in a language the field is
            // still null, and indexing it without this call would throw NullReferenceException.
            CheckAndInitialize();
            // This switch mirrors the one in CheckAndInitialize, case for case. The two must
            // choose the same field for every Language value, because only the field the first
            // switch chose is certain to be non-null here.
            switch (CurrentLanguage)
            {
                // The default label shares its section with the English case, so an unlisted
                // Language value reads the English table. That matches the default branch of
                // CheckAndInitialize, which builds English for those same values.
                default:
                case Language.English:
                    // The cast turns the enum into its underlying integer, and that integer is the
                    // array index. The lookup is a single constant-time read with no search and no
                    // dictionary.
                    return English[(int)id];

                case Language.French:
                    // Each case returns directly, so no break is needed and exactly one table is
                    // read per call.
                    return French[(int)id];

                case Language.Japanese:
                    return Japanese[(int)id];

                case Language.Spanish:
                    return Spanish[(int)id];

                case Language.Russian:
                    return Russian[(int)id];

                case Language.German:
                    return German[(int)id];

                case Language.Italian:
                    return Italian[(int)id];

                case Language.Chinese_Simplified:
                    // The two Chinese cases read distinct fields, and the enum value alone decides
                    // between them.
                    return Chinese_Simplified[(int)id];

                case Language.Chinese_Traditional:
                    return Chinese_Traditional[(int)id];

                case Language.Korean:
                    return Korean[(int)id];

                case Language.Portuguese:
                    return Portuguese[(int)id];

                case Language.Vietnamese:
                    // Every path through this switch returns, including the default section, so
                    // the method needs no return statement after it.
                    return Vietnamese[(int)id];
            }
        }

        /// <summary>
        /// Builds the table for the current language, at most once per language, and stores it in
        /// that language's field; tables for other languages are left alone. The null checks make
        /// repeat calls cheap. They also let a failed build be retried, because a field only
        /// receives a value after its builder returns normally.
        /// </summary>
        private static void CheckAndInitialize()
        {
            // Reads CurrentLanguage once for this switch. GetText reads it again afterwards, and
            // the two reads agree only if nothing changes the language in between.
            switch (CurrentLanguage)
            {
                case Language.English:
                    // Null is the only sign of an unbuilt table. Nothing in this class sets these
                    // fields back to null, so once assigned, a table is reused for the rest of the
                    // process.
                    if (English == null)
                    {
                        // The field is assigned only after InitEnglish returns. An exception
                        // inside the builder therefore leaves the field null rather than holding a
                        // partly filled array.
                        English = InitEnglish();
                    }
                    break;

                case Language.French:
                    if (French == null)
                    {
                        French = InitFrench();
                    }
                    break;

                case Language.Japanese:
                    if (Japanese == null)
                    {
                        Japanese = InitJapanese();
                    }
                    break;

                case Language.Spanish:
                    if (Spanish == null)
                    {
                        Spanish = InitSpanish();
                    }
                    break;

                case Language.Russian:
                    if (Russian == null)
                    {
                        Russian = InitRussian();
                    }
                    break;

                case Language.German:
                    if (German == null)
                    {
                        German = InitGerman();
                    }
                    break;

                case Language.Italian:
                    if (Italian == null)
                    {
                        Italian = InitItalian();
                    }
                    break;

                case Language.Chinese_Simplified:
                    if (Chinese_Simplified == null)
                    {
                        // Each case pairs one field with one builder. Putting a different builder
                        // here would compile without complaint and cache another language's text
                        // under this language.
                        Chinese_Simplified = InitChineseSimplified();
                    }
                    break;

                case Language.Chinese_Traditional:
                    if (Chinese_Traditional == null)
                    {
                        Chinese_Traditional = InitChineseTraditional();
                    }
                    break;

                case Language.Korean:
                    if (Korean == null)
                    {
                        Korean = InitKorean();
                    }
                    break;

                case Language.Portuguese:
                    if (Portuguese == null)
                    {
                        Portuguese = InitPortuguese();
                    }
                    break;

                case Language.Vietnamese:
                    if (Vietnamese == null)
                    {
                        Vietnamese = InitVietnamese();
                    }
                    break;

                // Values not listed above land here and build English, the table GetText reads in
                // its default section. Without this branch, such values would leave every field
                // untouched. GetText would then index the English field, which is null unless an
                // earlier English lookup built it.
                default:
                    if (English == null)
                    {
                        English = InitEnglish();
                    }
                    break;
            }
        }
        #endregion

        #region Language Functions
        /// <summary>
        /// Builds the English table. Besides serving Language.English, this table is what GetText
        /// returns for any Language value that neither switch lists, so these are the texts shown
        /// when an unlisted language is set.
        /// </summary>
        private static String[] InitEnglish()
        {
            // Same 112-slot layout as every other table. The language decides which array is read,
            // but the ID alone decides the index, so an ID valid here must be valid in all the
            // others.
            String[] en = new String[112];
            en[(int)StringID.OK] = "OK";
            en[(int)StringID.Cancel] = "Cancel";
            en[(int)StringID.CloudSave] = "Cloud save";
            en[(int)StringID.CloudSaveSuccess] = "Cloud save success.";
            en[(int)StringID.CloudSaveFailed] = "Cloud save failed.";
            en[(int)StringID.LoadSuccess] = "Load successful.";
            en[(int)StringID.LoadFailed] = "Load failed.";
            en[(int)StringID.SaveToCloud] = "Save to cloud";
            en[(int)StringID.SaveFromCloud] = "Load from cloud";
            // Two placeholders. String.Format(text, "X", "Y") yields a sentence naming X first and
            // Y second, because {0} comes before {1} in this wording. Another language may order
            // the two differently, which is why the placeholders are numbered rather than filled
            // by position.
            en[(int)StringID.CloudSaveRequireSignIn] = "You must sign in into {0} or {1} to use the cloud save feature.";
            en[(int)StringID.UseGoogleDrive] = "Use Google Drive";
            en[(int)StringID.SavedInCloud] = "Save from cloud";
            en[(int)StringID.UsingSavedInCloud] = "Current save";
            en[(int)StringID.UseCloudSave] = "Use cloud save";
            en[(int)StringID.LoginToFacebook] = "Sign in to Facebook to add friends from Facebook.";
            en[(int)StringID.LoginToICloud] = "Sign in to iCloud to use this feature.";
            en[(int)StringID.WaitingForServerConnection] = "Waiting for server connection...";

            en[(int)StringID.AddFriends] = "Add Friends";
            en[(int)StringID.LinkedAccounts] = "Linked accounts";
            en[(int)StringID.FriendCode_1] = "Friend code";
            en[(int)StringID.FriendCode_2] = "Your user code";
            en[(int)StringID.AddFriendFromCode] = "Add friend from code";
            en[(int)StringID.AddFriendsCaption] = "Type in a user code to add them to your connections.";
            en[(int)StringID.AccountAndFriends] = "Account and Friends";
            en[(int)StringID.NoCodeYet] = "No code has been assigned yet.";
            en[(int)StringID.DisplayName_1] = "Display name";
            en[(int)StringID.DisplayName_2] = "Current display name";
            en[(int)StringID.PickADisplayName] = "Select a new display name";
            en[(int)StringID.ChangeDisplayName] = "Change name";
            en[(int)StringID.Remove] = "Remove";
            en[(int)StringID.IsRemoved] = "Friends successfully removed.";
            en[(int)StringID.AddFriend] = "Add friend";
            en[(int)StringID.UserNotExist] = "The user does not exist.";
            en[(int)StringID.Added] = "Added successfully.";
            en[(int)StringID.Waiting] = "Waiting";
            en[(int)StringID.NoInternet] = "Error: No Internet connection detected.";
            en[(int)StringID.TimeOut] = "Error: Time Out";
            en[(int)StringID.AldezoUnreachable] = "Error: Aldezo server could not be reached.";
            en[(int)StringID.UnkownError] = "Error: An unknown error has occurred.";
            // Server and product names inside the texts are written into each language's literal
            // separately. Changing one means editing every table that spells it.
            en[(int)StringID.NotSignedInToServer] = "Not signed in to Selvanex server! Sign in to any social / game platforms to use this feature.";
            en[(int)StringID.CloudSaveEmpty] = "Your cloud save is empty.";
            en[(int)StringID.SignInToGPG] = "Please sign in to Google Play games to use this feature.";

            en[(int)StringID.ContactUs] = "Contact Us";

            en[(int)StringID.Friends] = "Friends";
            en[(int)StringID.Options] = "Options";
            en[(int)StringID.Language] = "Language";
            en[(int)StringID.Sound] = "Sound";
            en[(int)StringID.Credits] = "Credits";
            en[(int)StringID.PickALanguage] = "Select Language";
            en[(int)StringID.SoundSettings] = "Sound Settings";
            en[(int)StringID.TLVStory_1] = "Download and play The Last Vikings to link your Selvanex account!";
            en[(int)StringID.TLVStory_2] = "Your Selvanex Account is linked with The Last Vikings!";
            // The double tilde is part of the literal and is returned unchanged. This class does
            // not split or replace it, so whatever handling it gets belongs to the code that
            // renders the text.
            en[(int)StringID.TLVStory_3] = "Thanks for linking your Selvanex Account with The Last Vikings!~~As a reward you can now play as Eric Bloodaxe!";
            en[(int)StringID.VisitStore] = "Visit Store";
            en[(int)StringID.Unlock] = "Unlock";
            en[(int)StringID.TLVStory_4] = "Thanks For Linking your Selvanex Account with the last vikings!~~Come back later to unlock Eric Bloodaxe!";
            en[(int)StringID.View] = "View";
            en[(int)StringID.Quit] = "Quit";

            // CLAN
            en[(int)StringID.SocialLogin] = "Social login";
            en[(int)StringID.Clans] = "Clan";
            en[(int)StringID.Request] = "Request";
            en[(int)StringID.Create] = "Create";
            en[(int)StringID.Browse] = "Browse clans";
            en[(int)StringID.ViewClan] = "View my clan";
            en[(int)StringID.FindClanByID] = "Find clan by ID";
            en[(int)StringID.GameServicesHeader] = "Game services";
            // The single {0} opens the sentence. String.Format(text, 3) yields a sentence that
            // starts with the digit 3, followed by the rest of this wording unchanged.
            en[(int)StringID.KickFail] = "{0} friends failed to be removed because they are still in your clan.";

            en[(int)StringID.EnterClanCode] = "Enter clan code";
            en[(int)StringID.GotoLogin] = "Go to login page";
            en[(int)StringID.CreateClanSuccess] = "Create clan success!";
            en[(int)StringID.CreateClanFailed] = "Create clan failed!";
            // The tilde sits directly before {0}, so String.Format(text, "Alpha") yields the
            // tilde, then Alpha, then a question mark. The tilde survives formatting because it is
            // not a format character.
            en[(int)StringID.ConfirmCreateClan] = "Are you sure you want to create clan~{0}?";

            en[(int)StringID.Join] = "Add";
            en[(int)StringID.InviteFriend] = "Invite friends to clan";
            en[(int)StringID.Invite] = "Invite";
            en[(int)StringID.Kick] = "Kick";
            en[(int)StringID.Modify] = "Change";
            en[(int)StringID.GameCenters] = "Game services";
            en[(int)StringID.LinkedGames] = "Linked games";

            en[(int)StringID.Promote] = "Promote";
            en[(int)StringID.DetailClanMember] = "What are you gonna do to~{0}?";
            en[(int)StringID.LeaveClanSuccess] = "Exited clan successfully!";
            en[(int)StringID.LeaveClanFailed] = "Exit clan failed!";
            en[(int)StringID.ConfirmLeaveClan] = "Are you sure you want to leave the clan?";
            en[(int)StringID.CantFindClan] = "Unable to find clan";

            en[(int)StringID.JoinClanSuccess] = "Join clan success!";
            en[(int)StringID.JoinClanFailed] = "Failed to join clan!";
            en[(int)StringID.ChangeNameSuccess] = "Success! Your new display name is now~{0}";
            en[(int)StringID.ChangeNameFailed] = "Change name failed! Please try again later";
            en[(int)StringID.NoServerConnection] = "No connection to server!";
            en[(int)StringID.ConfirmChangeName] = "Are you sure you want to change your name to~{0}?";
            en[(int)StringID.ChangeName] = "Change name";
            en[(int)StringID.NoConnection] = "Not connected to server, please try again later.";
            en[(int)StringID.FriendIsAdded] = "{0} has been added.";
            en[(int)StringID.Logout] = "Logout";
            en[(int)StringID.FacebookLogout] = "Logout from Facebook?";
            en[(int)StringID.SelectFriendsToAdd] = "Select Friends to Add";
            en[(int)StringID.MemberCount] = "Member Count";
            en[(int)StringID.Leader] = "Leader";
            en[(int)StringID.Member] = "Member";

            en[(int)StringID.ConnectWithUs] = "Connect With Us";

            en[(int)StringID.GameLinked] = "Game Linked";
            en[(int)StringID.SignInHeader] = "Sign In";

            // FTLLinked and FTLLink differ in wording, but each takes one argument at {0}, so the
            // same value can be passed to either.
            en[(int)StringID.FTLLinked] = "Congratulations! You have successfully linked your game to {0}!";
            en[(int)StringID.FTLLink] = "Download and play {0} to link your account!";

            en[(int)StringID.SaveToiCloud] = "Save to iCloud";
            en[(int)StringID.LoadFromiCloud] = "Load from iCloud";
            en[(int)StringID.PleaseWait] = "Please Wait";
            en[(int)StringID.UseTouch] = "Please use the touch screen for this feature.";

            en[(int)StringID.Refresh] = "Refresh";
            en[(int)StringID.UserNotFound] = "Unable to find a user with this code.";

            en[(int)StringID.WhoWeAre] = "Who are we?";

            // Returns the freshly built array for CheckAndInitialize to cache in the English
            // field. Each call to this method allocates a new array.
            return en;
        }

        /// <summary>
        /// Builds the French table with the same slot layout; only its literals differ from those
        /// of the other builders.
        /// </summary>
        private static String[] InitFrench()
        {
            String[] fr = new String[112];

            fr[(int)StringID.OK] = "OK";
            fr[(int)StringID.Cancel] = "Annuler";
            fr[(int)StringID.CloudSave] = "Sauvegarde Cloud";
            fr[(int)StringID.CloudSaveSuccess] = "Succès de la Sauvegarde Cloud";
            fr[(int)StringID.CloudSaveFailed] = "Échec de la Sauvegarde Cloud";
            fr[(int)StringID.LoadSuccess] = "Succès du Chargement";
            fr[(int)StringID.LoadFailed] = "Échec du Chargement";
            fr[(int)StringID.SaveToCloud] = "Sauvegarder sur le cloud";
            fr[(int)StringID.SaveFromCloud] = "Charger depuis le cloud";
            // Keeps both {0} and {1}, so a single formatting call works unchanged for this ID
            // whether the French or the English text is current.
            fr[(int)StringID.CloudSaveRequireSignIn] = "Vous devez vous connecter à {0} ou {1} pour utiliser la sauvegarde sur cloud.";
            fr[(int)StringID.UseGoogleDrive] = "Utiliser Google Drive";
            fr[(int)StringID.SavedInCloud] = "Sauvegarde du cloud";
            fr[(int)StringID.UsingSavedInCloud] = "Sauvegarde actuelle";
            fr[(int)StringID.UseCloudSave] = "Utiliser";
            fr[(int)StringID.LoginToFacebook] = "Connectez-vous à Facebook pour ajouter des amis depuis Facebook";
            fr[(int)StringID.LoginToICloud] = "Connectez-vous à iCloud pour utiliser cette fonctionnalité";
            fr[(int)StringID.WaitingForServerConnection] = "En attente de connexion au serveur, veuillez réessayer ultérieurement";

            fr[(int)StringID.AddFriends] = "Ajouter des Amis";
            fr[(int)StringID.LinkedAccounts] = "Comptes Liés";
            fr[(int)StringID.FriendCode_1] = "Code Ami";
            fr[(int)StringID.FriendCode_2] = "Votre Code Utilisateur";
            fr[(int)StringID.AddFriendFromCode] = "Ajouter un Code Ami";
            // Capitalisation is part of the literal. The class performs no case conversion, so
            // each text is shown exactly as written for its language.
            fr[(int)StringID.AddFriendsCaption] = "ENTREZ UN CODE UTILISATEUR POUR AJOUTER LA PERSONNE À VOS CONTACTS";
            fr[(int)StringID.AccountAndFriends] = "Compte et Amis";
            fr[(int)StringID.NoCodeYet] = "AUCUN CODE ASSIGNÉ";
            fr[(int)StringID.DisplayName_1] = "Pseudonyme";
            fr[(int)StringID.DisplayName_2] = "Pseudonyme Actuel";
            fr[(int)StringID.PickADisplayName] = "Sélectionner un nouveau pseudonyme";
            fr[(int)StringID.ChangeDisplayName] = "Changer de pseudonyme";
            fr[(int)StringID.Remove] = "Supprimer Amis";
            fr[(int)StringID.IsRemoved] = "Ami Supprimé avec succès.";
            fr[(int)StringID.AddFriend] = "Ajouter un Ami";
            // Apostrophes need no escaping inside a C# regular string literal; only double quotes,
            // backslashes and control characters would.
            fr[(int)StringID.UserNotExist] = "L'Utilisateur N'Existe Pas";
            fr[(int)StringID.Added] = "Succès de l'Ajout";
            fr[(int)StringID.Waiting] = "En Attente";
            fr[(int)StringID.NoInternet] = "Erreur: Aucune Connexion Internet Détectée.";
            fr[(int)StringID.TimeOut] = "Erreur: Le Serveur Ne Répond Pas Assez Rapidement.";
            fr[(int)StringID.AldezoUnreachable] = "Erreur: Impossible D'Atteindre Le Serveur Aldezo";
            fr[(int)StringID.UnkownError] = "Erreur: Une Erreur Inconnue Est Survenue.";
            fr[(int)StringID.NotSignedInToServer] = "Non connecté au serveur Selvanex ! Connectez-vous à n'importe quelle plateforme sociale/de jeu pour utiliser cette fonctionnalité";
            fr[(int)StringID.CloudSaveEmpty] = "Votre sauvegarde cloud est vide";
            fr[(int)StringID.SignInToGPG] = "VEUILLEZ VOUS CONNECTER À GOOGLE PLAY JEUX POUR UTILISER CETTE FONCTIONNALITÉ";

            fr[(int)StringID.ContactUs] = "Nous Contacter";

            fr[(int)StringID.Friends] = "Amis";
            fr[(int)StringID.Options] = "Options";
            fr[(int)StringID.Language] = "Langue";
            fr[(int)StringID.Sound] = "Son";
            fr[(int)StringID.Credits] = "Crédits";
            fr[(int)StringID.PickALanguage] = "Sélectionnez Votre Langue";
            fr[(int)StringID.SoundSettings] = "Paramètres Sonores";
            fr[(int)StringID.TLVStory_1] = "Téléchargez et jouez à The Last Vikings pour lier votre compte Selvanex !";
            fr[(int)StringID.TLVStory_2] = "Votre compte Selvanex est maintenant lié avec The Last Vikings !";
            fr[(int)StringID.TLVStory_3] = "Merci d'avoir lié votre compte Selvanex avec The Last Vikings !~~En récompense";
            fr[(int)StringID.VisitStore] = "Visiter Boutique";
            fr[(int)StringID.Unlock] = "Débloquer";
            fr[(int)StringID.TLVStory_4] = "Merci d'avoir lié votre compte Selvanex avec The Last Vikings !~~Revenez plus tard pour débloquer Eric Hache-Sanglante !";
            fr[(int)StringID.View] = "Voir";
            fr[(int)StringID.Quit] = "Quitter";

            // CLAN
            fr[(int)StringID.SocialLogin] = "Connexion sociale";
            fr[(int)StringID.Clans] = "Clan";
            fr[(int)StringID.Request] = "Requête";
            fr[(int)StringID.Create] = "Créer";
            fr[(int)StringID.Browse] = "Parcourir les clans";
            fr[(int)StringID.ViewClan] = "Voir mon clan";
            fr[(int)StringID.FindClanByID] = "Trouver un clan par ID";
            fr[(int)StringID.GameServicesHeader] = "Services du jeu";
            fr[(int)StringID.KickFail] = "{0} Retrait échoué car le joueur est toujours dans votre clan.";

            fr[(int)StringID.EnterClanCode] = "Entrez code de clan";
            fr[(int)StringID.GotoLogin] = "Vers page de connection";
            fr[(int)StringID.CreateClanSuccess] = "Création de clan réussie!";
            fr[(int)StringID.CreateClanFailed] = "Création de clan échouée!";
            fr[(int)StringID.ConfirmCreateClan] = "Êtes vous sûr de vouloir créer un clan~{0}?";

            fr[(int)StringID.Join] = "Ajouter";
            fr[(int)StringID.InviteFriend] = "Inviter des amis au clan";
            fr[(int)StringID.Invite] = "Inviter";
            fr[(int)StringID.Kick] = "Expulser";
            fr[(int)StringID.Modify] = "Changer";
            fr[(int)StringID.GameCenters] = "Sevices du jeu";
            fr[(int)StringID.LinkedGames] = "Jeu liés";

            fr[(int)StringID.Promote] = "Promouvoir";
            fr[(int)StringID.DetailClanMember] = "Qu'allez vous faire~{0}?";
            fr[(int)StringID.LeaveClanSuccess] = "Sortie du clan réussie!";
            fr[(int)StringID.LeaveClanFailed] = "Sortie du clan échouée!";
            fr[(int)StringID.ConfirmLeaveClan] = "Êtes vous sûr de vouloir quitter le clan?";
            fr[(int)StringID.CantFindClan] = "Impossible de trouver le clan";

            fr[(int)StringID.JoinClanSuccess] = "Clan rejoint!";
            fr[(int)StringID.JoinClanFailed] = "Échec de joindre le Clan!";
            fr[(int)StringID.ChangeNameSuccess] = "Succès! Votre nouveau nom est maintenant~{0}";
            fr[(int)StringID.ChangeNameFailed] = "Changement de nom échoué! Veuillez réessayer plus tard.";
            fr[(int)StringID.NoServerConnection] = "Aucune connection au serveur!";
            fr[(int)StringID.ConfirmChangeName] = "Êtes vous sûr de vouloir changer votre nom en~{0}";
            fr[(int)StringID.ChangeName] = "Changer de nom";
            fr[(int)StringID.NoConnection] = "Pas connecté au serveur, veuillez réssayer plus tard.";
            fr[(int)StringID.FriendIsAdded] = "{0} a été ajouté";
            fr[(int)StringID.Logout] = "Déconnecter";
            fr[(int)StringID.FacebookLogout] = "Déconnecter de Facebook?";
            fr[(int)StringID.SelectFriendsToAdd] = "Sélectionnez des amis à ajouter";
            fr[(int)StringID.MemberCount] = "Membres";
            fr[(int)StringID.Leader] = "Leader";
            fr[(int)StringID.Member] = "Membre";

            fr[(int)StringID.ConnectWithUs] = "Connectez vous avec nous";

            fr[(int)StringID.GameLinked] = "Jeu lié";
            fr[(int)StringID.SignInHeader] = "S'inscrire";

            fr[(int)StringID.FTLLinked] = "Félicitations! Vous avez lié votre jeu avec {0}!";
            fr[(int)StringID.FTLLink] = "Téléchargez et jouez à {0} pour connecter votre compte!";

            fr[(int)StringID.SaveToiCloud] = "Sauvegarder sur iCloud";
            fr[(int)StringID.LoadFromiCloud] = "Charger depuis iCloud";
            fr[(int)StringID.PleaseWait] = "Veuillez patienter";
            fr[(int)StringID.UseTouch] = "Utilisez l'écran tactile pour accéder à cette fonctionnalité.";

            fr[(int)StringID.Refresh] = "Rafraîchir";
            fr[(int)StringID.UserNotFound] = "Impossible de trouver un utilisateur avec ce nom.";

            fr[(int)StringID.WhoWeAre] = "Qui sommes nous ?";

            return fr;
        }

        /// <summary>
        /// Builds the German table. Like the other builders, it is called only from
        /// CheckAndInitialize, when German is current and its field is still null.
        /// </summary>
        private static String[] InitGerman()
        {
            String[] de = new String[112];
            de[(int)StringID.OK] = "OK";
            de[(int)StringID.Cancel] = "Abbrechen";
            de[(int)StringID.CloudSave] = "Cloud-Speicherung";
            de[(int)StringID.CloudSaveSuccess] = "Cloud-Speicherung erfolgreich.";
            de[(int)StringID.CloudSaveFailed] = "Cloud-Speicherung fehlgeschlagen.";
            de[(int)StringID.LoadSuccess] = "Ladevorgang erfolgreich.";
            de[(int)StringID.LoadFailed] = "Ladevorgang fehlgeschlagen.";
            de[(int)StringID.SaveToCloud] = "In Cloud speichern";
            de[(int)StringID.SaveFromCloud] = "Aus Cloud laden";
            // Both placeholders fall mid-sentence. The number inside each placeholder, not its
            // position, binds it to an argument, so String.Format(text, a, b) still puts a where
            // {0} stands.
            de[(int)StringID.CloudSaveRequireSignIn] = "Du musst dich bei {0} oder {1} anmelden, um die Cloud-Speicherung nutzen zu können.";
            de[(int)StringID.UseGoogleDrive] = "Google Drive benutzen";
            de[(int)StringID.SavedInCloud] = "Speicherstand aus der Cloud";
            de[(int)StringID.UsingSavedInCloud] = "Aktueller Speicherstand";
            de[(int)StringID.UseCloudSave] = "Verwenden";
            de[(int)StringID.LoginToFacebook] = "Melde dich bei Facebook an und füge Freunde von Facebook hinzu.";
            de[(int)StringID.LoginToICloud] = "Melde dich bei iCloud an, um diese Funktion zu nutzen.";
            de[(int)StringID.WaitingForServerConnection] = "Warte auf Serververbindung...";

            de[(int)StringID.AddFriends] = "Freunde hinzufügen";
            de[(int)StringID.LinkedAccounts] = "Verbundene Accounts";
            de[(int)StringID.FriendCode_1] = "Freundescode";
            de[(int)StringID.FriendCode_2] = "Dein Benutzercode";
            de[(int)StringID.AddFriendFromCode] = "Freund über Code hinzufügen";
            de[(int)StringID.AddFriendsCaption] = "Gib einen Benutzercode ein, um jemanden hinzuzufügen.";
            de[(int)StringID.AccountAndFriends] = "Account und Freunde";
            de[(int)StringID.NoCodeYet] = "Es wurde noch kein Code zugeordnet.";
            de[(int)StringID.DisplayName_1] = "Anzeigename";
            de[(int)StringID.DisplayName_2] = "Aktueller Anzeigename";
            de[(int)StringID.PickADisplayName] = "Wähle einen neuen Anzeigenamen aus";
            de[(int)StringID.ChangeDisplayName] = "Namen ändern";
            de[(int)StringID.Remove] = "Entfernen";
            de[(int)StringID.IsRemoved] = "Freunde erfolgreich entfernt";
            de[(int)StringID.AddFriend] = "Freund hinzufügen";
            de[(int)StringID.UserNotExist] = "Dieser Benutzer existiert nicht";
            de[(int)StringID.Added] = "Erfolgreich hinzugefügt";
            de[(int)StringID.Waiting] = "Warte";
            de[(int)StringID.NoInternet] = "Fehler: Keine Internetverbindung gefunden.";
            de[(int)StringID.TimeOut] = "Fehler: Der Server hat zu langsam geantwortet.";
            de[(int)StringID.AldezoUnreachable] = "Fehler: Der Aldezo-Server konnte nicht erreicht werden.";
            de[(int)StringID.UnkownError] = "Fehler: Ein unbekannter Fehler ist aufgetreten.";
            de[(int)StringID.NotSignedInToServer] = "Nicht bei Pixonia-Server angemeldet! Melde dich bei einer beliebigen Spiele-/sozialen Plattform an, um diese Funktion zu verwenden.";
            de[(int)StringID.CloudSaveEmpty] = "Dein Cloud-Speicherstand ist leer.";
            de[(int)StringID.SignInToGPG] = "Bitte melde dich bei Google Play Games an, um diese Funktion zu verwenden.";

            de[(int)StringID.ContactUs] = "Kontaktiere uns";

            de[(int)StringID.Friends] = "Freunde";
            de[(int)StringID.Options] = "Optionen";
            de[(int)StringID.Language] = "Sprache";
            de[(int)StringID.Sound] = "Sound";
            de[(int)StringID.Credits] = "Credits";
            de[(int)StringID.PickALanguage] = "Sprache auswählen";
            de[(int)StringID.SoundSettings] = "Soundeinstellungen";
            de[(int)StringID.TLVStory_1] = "Lade The Last Vikings herunter und spiele es, um deinen Pixonia-Account zu verknüpfen!";
            de[(int)StringID.TLVStory_2] = "Dein Pixonia-Account ist mit The Last Vikins verknüpft!";
            de[(int)StringID.TLVStory_3] = "Danke, dass du deinen Pixonia-Account mit The Last Vikins verknüpft hast!~~Als Belohnung kannst du nun als Eric Bloodaxe spielen!";
            de[(int)StringID.VisitStore] = "Shop besuchen";
            de[(int)StringID.Unlock] = "Freischalten";
            de[(int)StringID.TLVStory_4] = "Danke, dass du deinen Pixonia-Account mit The Last Vikins verknüpft hast!~~Komme später zurück, um Eric Bloodaxe freizuschalten!";
            de[(int)StringID.View] = "Ansehen";
            de[(int)StringID.Quit] = "Verlassen";

            // CLAN
            de[(int)StringID.SocialLogin] = "Social login";
            de[(int)StringID.Clans] = "Clan";
            de[(int)StringID.Request] = "Anfordern";
            de[(int)StringID.Create] = "Erstellen";
            de[(int)StringID.Browse] = "Clans durchsuchen";
            de[(int)StringID.ViewClan] = "Meinen Clan anzeigen";
            de[(int)StringID.FindClanByID] = "Clans per ID finden";
            de[(int)StringID.GameServicesHeader] = "Spieldienste";
            de[(int)StringID.KickFail] = "{0} removed failed because they are still in your clan.";

            de[(int)StringID.EnterClanCode] = "Clancode eingeben";
            de[(int)StringID.GotoLogin] = "Zur Login-Seite gehen";
            de[(int)StringID.CreateClanSuccess] = "Clan erfolgreich erstellt!";
            de[(int)StringID.CreateClanFailed] = "Clanerstellung fehlgeschlagen!";
            // The placeholder sits mid-sentence after the tilde. Callers therefore have to format
            // the whole template: appending the name to the returned string would place it after
            // the closing words instead of where {0} stands.
            de[(int)StringID.ConfirmCreateClan] = "Bist du sicher, dass du einen Clan namens~{0} erstellen willst?";

            de[(int)StringID.Join] = "Hinzufügen";
            de[(int)StringID.InviteFriend] = "Freunde in Clan einladen";
            de[(int)StringID.Invite] = "Einladen";
            de[(int)StringID.Kick] = "Rausschmeißen";
            de[(int)StringID.Modify] = "Ändern";
            de[(int)StringID.GameCenters] = "Spieldienste";
            de[(int)StringID.LinkedGames] = "Verknüpfte Spiele";

            de[(int)StringID.Promote] = "Bewerben";
            de[(int)StringID.DetailClanMember] = "Was wirst du mit~{0} tun?";
            de[(int)StringID.LeaveClanSuccess] = "Clan erfolgreich verlassen!";
            de[(int)StringID.LeaveClanFailed] = "Fehler beim Verlassen des Clans!";
            de[(int)StringID.ConfirmLeaveClan] = "Bist du sicher, dass du den Clan verlassen willst?";
            de[(int)StringID.CantFindClan] = "Keinen Clan gefunden";

            de[(int)StringID.JoinClanSuccess] = "Clanbeitritt erfolgreich!";
            de[(int)StringID.JoinClanFailed] = "Clanbeitritt fehlgeschlagen!";
            de[(int)StringID.ChangeNameSuccess] = "Erfolg! Dein neuer Anzeigename ist jetzt~{0}";
            de[(int)StringID.ChangeNameFailed] = "Namensänderung fehlgeschlagen! Bitte versuche es später erneut.";
            de[(int)StringID.NoServerConnection] = "Keine Verbindung zum Server!";
            de[(int)StringID.ConfirmChangeName] = "Möchtest du wirklich deinen Namen zu~{0} ändern?";
            de[(int)StringID.ChangeName] = "Namen ändern";
            de[(int)StringID.NoConnection] = "Keine Verbindung zum Server, bitte versuche es später erneut.";
            de[(int)StringID.FriendIsAdded] = "{0} wurde hinzugefügt";
            de[(int)StringID.Logout] = "Abmelden";
            de[(int)StringID.FacebookLogout] = "Von Facebook abmelden?";
            de[(int)StringID.SelectFriendsToAdd] = "Freunde zum Hinzufügen auswählen";
            de[(int)StringID.MemberCount] = "Mitgliederzahl";
            de[(int)StringID.Leader] = "Anführer";
            de[(int)StringID.Member] = "Mitglied";

            de[(int)StringID.ConnectWithUs] = "Setze dich mit uns in Verbindung";

            de[(int)StringID.GameLinked] = "Spiel verknüpft";
            de[(int)StringID.SignInHeader] = "Anmelden";

            de[(int)StringID.FTLLinked] = "Glückwunsch! Du hast dein Spiel erfolgreich mit {0} verbunden!";
            de[(int)StringID.FTLLink] = "Lade {0} herunter und spiele es, um deinen Account zu verknüpfen!";

            de[(int)StringID.SaveToiCloud] = "In iCloud speichern";
            de[(int)StringID.LoadFromiCloud] = "Aus iCloud laden";
            de[(int)StringID.PleaseWait] = "Bitte warten";
            de[(int)StringID.UseTouch] = "Bitte benutze den Touchscreen für diese Funktion.";

            de[(int)StringID.Refresh] = "Aktualisieren";
            de[(int)StringID.UserNotFound] = "Es konnte kein Benutzer mit diesem Code gefunden werden.";

            de[(int)StringID.WhoWeAre] = "Wer sind wir?";

            return de;
        }

        /// <summary>
        /// Builds the Italian table with the same layout and returns it for the Italian field. As
        /// with every builder, GetText returns exactly the literal assigned to a slot, with nothing
        /// substituted from another table.
        /// </summary>
        private static string[] InitItalian()
        {
            String[] it = new String[112];
            
            it[(int)StringID.OK] = "";
            it[(int)StringID.Cancel] = "";
            it[(int)StringID.CloudSave] = "";
            it[(int)StringID.CloudSaveSuccess] = "";
            it[(int)StringID.CloudSaveFailed] = "";
            it[(int)StringID.LoadSuccess] = "";
            it[(int)StringID.LoadFailed] = "";
            it[(int)StringID.SaveToCloud] = "";
            it[(int)StringID.SaveFromCloud] = "";
            it[(int)StringID.CloudSaveRequireSignIn] = "";
            it[(int)StringID.UseGoogleDrive] = "";
            it[(int)StringID.SavedInCloud] = "";
            it[(int)StringID.UsingSavedInCloud] = "";
            it[(int)StringID.UseCloudSave] = "";
            it[(int)StringID.LoginToFacebook] = "";
            it[(int)StringID.LoginToICloud] = "";
            it[(int)StringID.WaitingForServerConnection] = "";

            it[(int)StringID.AddFriends] = "";
            it[(int)StringID.LinkedAccounts] = "";
            it[(int)StringID.FriendCode_1] = "";
            it[(int)StringID.FriendCode_2] = "";
            it[(int)StringID.AddFriendFromCode] = "";
            it[(int)StringID.AddFriendsCaption] = "";
            it[(int)StringID.AccountAndFriends] = "";
            it[(int)StringID.NoCodeYet] = "";
            it[(int)StringID.DisplayName_1] = "";
            it[(int)StringID.DisplayName_2] = "";
            it[(int)StringID.PickADisplayName] = "";
            it[(int)StringID.ChangeDisplayName] = "";
            it[(int)StringID.Remove] = "";
            it[(int)StringID.IsRemoved] = "";
            it[(int)StringID.AddFriend] = "";
            it[(int)StringID.UserNotExist] = "";
            it[(int)StringID.Added] = "";
            it[(int)StringID.Waiting] = "";
            it[(int)StringID.NoInternet] = "";
            it[(int)StringID.TimeOut] = "";
            it[(int)StringID.AldezoUnreachable] = "";
            it[(int)StringID.UnkownError] = "";
            it[(int)StringID.NotSignedInToServer] = "";
            it[(int)StringID.CloudSaveEmpty] = "";
            it[(int)StringID.SignInToGPG] = "";

            it[(int)StringID.ContactUs] = "";

            it[(int)StringID.Friends] = "";
            it[(int)StringID.Options] = "";
            it[(int)StringID.Language] = "";
            it[(int)StringID.Sound] = "";
            it[(int)StringID.Credits] = "";
            it[(int)StringID.PickALanguage] = "";
            it[(int)StringID.SoundSettings] = "";
            it[(int)StringID.TLVStory_1] = "";
            it[(int)StringID.TLVStory_2] = "";
            it[(int)StringID.TLVStory_3] = "";
            it[(int)StringID.VisitStore] = "";
            it[(int)StringID.Unlock] = "";
            it[(int)StringID.TLVStory_4] = "";
            it[(int)StringID.View] = "";
            it[(int)StringID.Quit] = "";

            // CLAN
            it[(int)StringID.SocialLogin] = "";
            it[(int)StringID.Clans] = "";
            it[(int)StringID.Request] = "";
            it[(int)StringID.Create] = "";
            it[(int)StringID.Browse] = "";
            it[(int)StringID.ViewClan] = "";
            it[(int)StringID.FindClanByID] = "";
            it[(int)StringID.GameServicesHeader] = "";
            it[(int)StringID.KickFail] = "";

            it[(int)StringID.EnterClanCode] = "";
            it[(int)StringID.GotoLogin] = "";
            // Entries from here on follow the same pattern. Each slot belongs only to the Italian
            // array, whatever its literal contains.
            it[(int)StringID.CreateClanSuccess] = "Create clan success!";
            it[(int)StringID.CreateClanFailed] = "Create clan failed!";
            it[(int)StringID.ConfirmCreateClan] = "Are you sure you want to create clan~{0}?";

            it[(int)StringID.Join] = "Add";
            it[(int)StringID.InviteFriend] = "Invite friends to clan";
            it[(int)StringID.Invite] = "Invite";
            it[(int)StringID.Kick] = "Kick";
            it[(int)StringID.Modify] = "Change";
            it[(int)StringID.GameCenters] = "Game services";
            it[(int)StringID.LinkedGames] = "Linked games";

            it[(int)StringID.Promote] = "Promote";
            it[(int)StringID.DetailClanMember] = "What are you gonna do to~{0}?";
            it[(int)StringID.LeaveClanSuccess] = "Exit clan successfully!";
            it[(int)StringID.LeaveClanFailed] = "Exit clan failed!";
            it[(int)StringID.ConfirmLeaveClan] = "Are you sure you want to leave the clan?";
            it[(int)StringID.CantFindClan] = "Unable to find clan";

            it[(int)StringID.JoinClanSuccess] = "Join clan success!";
            it[(int)StringID.JoinClanFailed] = "Failed to join clan!";
            it[(int)StringID.ChangeNameSuccess] = "Success! Your new display name is now~{0}";
            it[(int)StringID.ChangeNameFailed] = "Change name failed! Please try again later";
            it[(int)StringID.NoServerConnection] = "No connection to server!";
            it[(int)StringID.ConfirmChangeName] = "Are you sure you want to change your name to~{0}?";
            it[(int)StringID.ChangeName] = "Change name";
            it[(int)StringID.NoConnection] = "Not connected to server, please try again later";
            it[(int)StringID.FriendIsAdded] = "{0} has been added";
            it[(int)StringID.Logout] = "Logout";
            it[(int)StringID.FacebookLogout] = "Logout from Facebook?";
            it[(int)StringID.SelectFriendsToAdd] = "Select Friends to Add";
            it[(int)StringID.MemberCount] = "Member Count";
            it[(int)StringID.Leader] = "Leader";
            it[(int)StringID.Member] = "Member";

            it[(int)StringID.ConnectWithUs] = "Connect With Us";

            it[(int)StringID.GameLinked] = "Game Linked";
            it[(int)StringID.SignInHeader] = "Sign In";

            it[(int)StringID.FTLLinked] = "Congratulations! You have successfully linked your game to {0}!";
            it[(int)StringID.FTLLink] = "Download and play {0} to link your account!";

            it[(int)StringID.SaveToiCloud] = "Save to iCloud";
            it[(int)StringID.LoadFromiCloud] = "Load from iCloud";
            it[(int)StringID.PleaseWait] = "Please Wait";
            it[(int)StringID.UseTouch] = "Please use the touch screen to use this feature.";

            it[(int)StringID.Refresh] = "Refresh";
            it[(int)StringID.UserNotFound] = "Unable to find a user with this code.";

            it[(int)StringID.WhoWeAre] = "Who are we?";

            return it;
        }

        /// <summary>
        /// Builds the Japanese table. Japanese literals mix scripts freely, and since C# strings
        /// are UTF-16, no encoding step is needed between this array and the caller.
        /// </summary>
        private static string[] InitJapanese()
        {
            String[] jp = new String[112];
            jp[(int)StringID.OK] = "OK";
            jp[(int)StringID.Cancel] = "キャンセル";
            jp[(int)StringID.CloudSave] = "クラウドセーブ";
            jp[(int)StringID.CloudSaveSuccess] = "クラウドセーブが完了したよ";
            jp[(int)StringID.CloudSaveFailed] = "クラウドセーブに失敗したよ";
            jp[(int)StringID.LoadSuccess] = "ロード完了";
            jp[(int)StringID.LoadFailed] = "ロード失敗";
            jp[(int)StringID.SaveToCloud] = "クラウドにセーブ";
            jp[(int)StringID.SaveFromCloud] = "クラウドからロード";
            // Both placeholders are present and written with ASCII braces and digits, the form
            // String.Format recognises.
            jp[(int)StringID.CloudSaveRequireSignIn] = "クラウドセーブを使用するには、{0} か{1}にサインインしてね。";
            jp[(int)StringID.UseGoogleDrive] = "グーグルドライブを使ってね。";
            jp[(int)StringID.SavedInCloud] = "クラウドにセーブ";
            jp[(int)StringID.UsingSavedInCloud] = "最新のクラウドセーブデータ";
            jp[(int)StringID.UseCloudSave] = "クラウドセーブを使う";
            jp[(int)StringID.LoginToFacebook] = "フェイスブックの友達を追加するには、フェイスブックにサインインしてね。";
            jp[(int)StringID.LoginToICloud] = "この機能を使うには、iCloudにサインインしてね。";
            jp[(int)StringID.WaitingForServerConnection] = "サーバーに接続を試みているよ。後でもう一度試してみてね。";

            jp[(int)StringID.AddFriends] = "友達を追加";
            jp[(int)StringID.LinkedAccounts] = "リンクしたアカウント";
            jp[(int)StringID.FriendCode_1] = "サインイン状況";
            jp[(int)StringID.FriendCode_2] = "あなたのユーザーコード";
            jp[(int)StringID.AddFriendFromCode] = "友達コードを追加";
            jp[(int)StringID.AddFriendsCaption] = "コネクションに友達を追加するには、ユーザーコードを入力してね。";
            jp[(int)StringID.AccountAndFriends] = "アカウントと友達情報";
            jp[(int)StringID.NoCodeYet] = "コードが入力されていないよ。";
            jp[(int)StringID.DisplayName_1] = "ニックネーム";
            jp[(int)StringID.DisplayName_2] = "表示されているニックネーム";
            jp[(int)StringID.PickADisplayName] = "新しいニックネームを選んでね。";
            jp[(int)StringID.ChangeDisplayName] = "名前を変える";
            jp[(int)StringID.Remove] = "友達を削除";
            jp[(int)StringID.IsRemoved] = "友達の削除が完了したよ。";
            jp[(int)StringID.AddFriend] = "友達を追加";
            jp[(int)StringID.UserNotExist] = "ユーザーが存在しないよ。";
            jp[(int)StringID.Added] = "ユーザーを追加したよ。";
            jp[(int)StringID.Waiting] = "ロード中";
            jp[(int)StringID.NoInternet] = "エラー!インターネットの接続がないよ";
            jp[(int)StringID.TimeOut] = "エラー!サーバーからの応答が遅すぎるよ。";
            jp[(int)StringID.AldezoUnreachable] = "エラー!talnolixのサーバーに接続できなかったよ。";
            jp[(int)StringID.UnkownError] = "エラー!予期しないエラーが起こったよ。";
            jp[(int)StringID.NotSignedInToServer] = "ピクソナサーバーにサインインしてないよ！フェイスブック等にサインインするとサーバーを使えるようになるよ。";
            jp[(int)StringID.CloudSaveEmpty] = "クラウドセーブが存在しないよ。";
            jp[(int)StringID.SignInToGPG] = "この機能を使うには、GOOGLE PLAYにサインインしてね！";

            jp[(int)StringID.ContactUs] = "ご意見ボックス";

            jp[(int)StringID.Friends] = "フレンド";
            jp[(int)StringID.Options] = "オプション";
            jp[(int)StringID.Language] = "語源";
            jp[(int)StringID.Sound] = "サウンド";
            jp[(int)StringID.Credits] = "クレジット";
            jp[(int)StringID.PickALanguage] = "語源を選択";
            jp[(int)StringID.SoundSettings] = "サウンド設定";
            jp[(int)StringID.TLVStory_1] = "ラストヴァイキングをダウンロードして、ピクソナアカウントとリンクしよう！";
            jp[(int)StringID.TLVStory_2] = "ピクソナアカウントがラストヴァイキングとリンクされたよ!";
            jp[(int)StringID.TLVStory_3] = "ピクソナアカウントをリンクしてくれてありがとう!~~特典として、エリック・ブラッドアクスの島を解放するよ!";
            jp[(int)StringID.VisitStore] = "ストアへ";
            jp[(int)StringID.Unlock] = "アンロック";
            jp[(int)StringID.TLVStory_4] = "ピクソナアカウントをラストヴァイキングにリンクしてくれて、ありがとう!~~後で隠しキャラクター、エリックに会いに行ってね!";
            jp[(int)StringID.View] = "見る";
            jp[(int)StringID.Quit] = "ゲームを終了";

            // CLAN
            jp[(int)StringID.SocialLogin] = "ソーシャルログイン";
            jp[(int)StringID.Clans] = "クラン";
            jp[(int)StringID.Request] = "リクエスト";
            jp[(int)StringID.Create] = "作る";
            jp[(int)StringID.Browse] = "クランを探す";
            jp[(int)StringID.ViewClan] = "マイクランを見る";
            jp[(int)StringID.FindClanByID] = "IDからクランを探す";
            jp[(int)StringID.GameServicesHeader] = "ゲームサービス";
            jp[(int)StringID.KickFail] = "{0} メンバーを除外できません。まだ、クラン内にメンバーが残っています。";

            jp[(int)StringID.EnterClanCode] = "クランコードを入力";
            jp[(int)StringID.GotoLogin] = "ログインページへ";
            jp[(int)StringID.CreateClanSuccess] = "クラン作成完了！";
            jp[(int)StringID.CreateClanFailed] = "クラン作成に失敗";
            jp[(int)StringID.ConfirmCreateClan] = "本当にクラン{0}を作成しますか??";

            jp[(int)StringID.Join] = "追加";
            jp[(int)StringID.InviteFriend] = "クランにフレンドを招待";
            jp[(int)StringID.Invite] = "招待";
            jp[(int)StringID.Kick] = "除外";
            jp[(int)StringID.Modify] = "変更";
            jp[(int)StringID.GameCenters] = "ゲームサービス";
            jp[(int)StringID.LinkedGames] = "リンク中のゲーム";

            jp[(int)StringID.Promote] = "プロモーション";
            // The placeholder opens this sentence, while other languages place it later. The
            // numbered placeholder lets a single argument list serve every table.
            jp[(int)StringID.DetailClanMember] = "{0}で何をしますか?";
            jp[(int)StringID.LeaveClanSuccess] = "クランから退出しました。";
            jp[(int)StringID.LeaveClanFailed] = "クランから退出できませんでした。";
            jp[(int)StringID.ConfirmLeaveClan] = "本当にクランを離れますか？";
            jp[(int)StringID.CantFindClan] = "クランが見つかりませんでした。";

            jp[(int)StringID.JoinClanSuccess] = "クランに参加しました！";
            jp[(int)StringID.JoinClanFailed] = "クラン参加に失敗しました！";
            jp[(int)StringID.ChangeNameSuccess] = "成功！あなたのハンドルネームは｛０｝になりました！";
            jp[(int)StringID.ChangeNameFailed] = "ハンドルネームを変更できませんでしたしばらく時間を置いてから、もう一度お試しください。";
            jp[(int)StringID.NoServerConnection] = "サーバーに接続できません。";
            jp[(int)StringID.ConfirmChangeName] = "本当にニックネームを{0}に変更しますか?";
            jp[(int)StringID.ChangeName] = "ニックネームを変更";
            jp[(int)StringID.NoConnection] = "サーバーに接続できませんでした。また少ししてからお試しください。";
            jp[(int)StringID.FriendIsAdded] = "{0}追加されました";
            jp[(int)StringID.Logout] = "ログアウト";
            jp[(int)StringID.FacebookLogout] = "フェイスブックからログアウトしますか？";
            jp[(int)StringID.SelectFriendsToAdd] = "追加したいフレンドを選択";
            jp[(int)StringID.MemberCount] = "メンバー数";
            jp[(int)StringID.Leader] = "リーダー";
            jp[(int)StringID.Member] = "メンバー";

            jp[(int)StringID.ConnectWithUs] = "フォロー";

            jp[(int)StringID.GameLinked] = "アカウント連携済み";
            jp[(int)StringID.SignInHeader] = "サインイン";

            jp[(int)StringID.FTLLinked] = "おめでとうございます！アカウントを成功に{0}と接続しました！";
            jp[(int)StringID.FTLLink] = "{0}をダウンロードしてプレイして、アカウントを接続しましょう！";

            jp[(int)StringID.SaveToiCloud] = "iCloudへセーブ";
            jp[(int)StringID.LoadFromiCloud] = "iCloudからロード";
            jp[(int)StringID.PleaseWait] = "少々お待ちしてください";
            jp[(int)StringID.UseTouch] = "この特徴を使うにはタッチ画面を使って下さい";

            jp[(int)StringID.Refresh] = "リフレッシュ";
            jp[(int)StringID.UserNotFound] = "このコードのユーザーが見つかりません。";

            jp[(int)StringID.WhoWeAre] = "私たちについて";

            return jp;
        }

        /// <summary>
        /// Builds the Korean table, with the same layout and the same caching path through
        /// CheckAndInitialize as the others.
        /// </summary>
        private static string[] InitKorean()
        {
            String[] kr = new String[112];
            kr[(int)StringID.OK] = "OK";
            kr[(int)StringID.Cancel] = "취소";
            kr[(int)StringID.CloudSave] = "클라우드 저장";
            kr[(int)StringID.CloudSaveSuccess] = "클라우드 저장 성공";
            kr[(int)StringID.CloudSaveFailed] = "클라우드 저장 실패";
            kr[(int)StringID.LoadSuccess] = "복구 성공";
            kr[(int)StringID.LoadFailed] = "복구 실패";
            kr[(int)StringID.SaveToCloud] = "클라우드 저장";
            kr[(int)StringID.SaveFromCloud] = "클라우드에서 복구";
            // Two placeholders, {0} then {1}. A caller formatting this text passes the same two
            // arguments it would pass for any other language.
            kr[(int)StringID.CloudSaveRequireSignIn] = "당신은 클라우드를 이용하기 위해서 {0}이나 {1}에 로그인되셔야합니다";
            kr[(int)StringID.UseGoogleDrive] = "구글 드라이브 사용";
            kr[(int)StringID.SavedInCloud] = "클라우드에서 저장";
            kr[(int)StringID.UsingSavedInCloud] = "현재 저장";
            kr[(int)StringID.UseCloudSave] = "클라우드 저장 사용";
            kr[(int)StringID.LoginToFacebook] = "페이스북에 로그인해서 페이스북에서 친구를 추가하세요";
            kr[(int)StringID.LoginToICloud] = "iCloud에서 로그인해서 이 기능을 사용하세요";
            kr[(int)StringID.WaitingForServerConnection] = "서버 연결 기다리는 중...";

            kr[(int)StringID.AddFriends] = "친구 추가";
            kr[(int)StringID.LinkedAccounts] = "연동된 계정";
            kr[(int)StringID.FriendCode_1] = "친구 코드";
            kr[(int)StringID.FriendCode_2] = "당신의 코드";
            kr[(int)StringID.AddFriendFromCode] = "코드로 친구 추가하기";
            kr[(int)StringID.AddFriendsCaption] = "유저 코드를 입력해서 추가하세요";
            kr[(int)StringID.AccountAndFriends] = "계정과 친구들";
            kr[(int)StringID.NoCodeYet] = "아직 코드가 없습니다.";
            kr[(int)StringID.DisplayName_1] = "디스플레이 이름";
            kr[(int)StringID.DisplayName_2] = "현재 이름";
            kr[(int)StringID.PickADisplayName] = "새 이름 선택하기";
            kr[(int)StringID.ChangeDisplayName] = "이름 변경";
            kr[(int)StringID.Remove] = "제거";
            kr[(int)StringID.IsRemoved] = "친구 제거 성공";
            kr[(int)StringID.AddFriend] = "친구 추가";
            kr[(int)StringID.UserNotExist] = "유저는 존재하지 않습니다";
            kr[(int)StringID.Added] = "성공적으로 추가됨";
            kr[(int)StringID.Waiting] = "기다리는중";
            kr[(int)StringID.NoInternet] = "에러:인터넷에 연결되어있지 않습니다";
            kr[(int)StringID.TimeOut] = "에러:서버가 빠르게 반응하지 않았습니다";
            kr[(int)StringID.AldezoUnreachable] = "에러: 서버와 연동할 수 없었습니다";
            kr[(int)StringID.UnkownError] = "에러:알 수 없는 에러가 일어났습니다";
            kr[(int)StringID.NotSignedInToServer] = "픽소나 서버에 로그인하지 않으셨습니다! 이 기능을 이용하기 위해서 소셜/게임 플랫폼에 연결하세요";
            kr[(int)StringID.CloudSaveEmpty] = "클라우드에 저장한 파일이 없습니다";
            kr[(int)StringID.SignInToGPG] = "구글 플레이에 로그인해주세요";

            kr[(int)StringID.ContactUs] = "문의하기";

            kr[(int)StringID.Friends] = "친구들";
            kr[(int)StringID.Options] = "옵션";
            kr[(int)StringID.Language] = "언어";
            kr[(int)StringID.Sound] = "소리";
            kr[(int)StringID.Credits] = "크레딧";
            kr[(int)StringID.PickALanguage] = "언어 선택";
            kr[(int)StringID.SoundSettings] = "소리 세팅";
            kr[(int)StringID.TLVStory_1] = "픽소나 계정을 연동하기 위해서 마지막 바이킹을 다운로드하고 플레이하세요";
            kr[(int)StringID.TLVStory_2] = "픽소나 계정이 마지막 바이킹과 연동되어졌습니다";
            kr[(int)StringID.TLVStory_3] = "연동해주셔서 감사합니다!~~보상으로 새 캐릭터를 드렸습니다";
            kr[(int)StringID.VisitStore] = "상점 방문";
            kr[(int)StringID.Unlock] = "해제하기";
            kr[(int)StringID.TLVStory_4] = "마지막 바이킹과 계정을 연동시켜주셔서 감사합니다!~~나중에 오셔서 Eric Bloodaxe를 해제하세요";
            kr[(int)StringID.View] = "보기";
            kr[(int)StringID.Quit] = "그만두기";

            // CLAN
            kr[(int)StringID.SocialLogin] = "소셜 로그인";
            kr[(int)StringID.Clans] = "클랜";
            kr[(int)StringID.Request] = "요청";
            kr[(int)StringID.Create] = "생성";
            kr[(int)StringID.Browse] = "검색";
            kr[(int)StringID.ViewClan] = "내 클랜 보기";
            kr[(int)StringID.FindClanByID] = "ID로 클랜 검색";
            kr[(int)StringID.GameServicesHeader] = "게임 서비스";
            kr[(int)StringID.KickFail] = "{0}클랜에 아직 있기 떄문에 제거에 실패했습니다";

            kr[(int)StringID.EnterClanCode] = "클랜 코드 입력";
            kr[(int)StringID.GotoLogin] = "로그인 페이지로 가기";
            kr[(int)StringID.CreateClanSuccess] = "클랜 생성 성공!";
            kr[(int)StringID.CreateClanFailed] = "클랜 생성 실패!";
            // The tilde comes right before {0} at the start of the text. Formatting with one
            // argument replaces only the placeholder and leaves the tilde in front of the
            // substituted value.
            kr[(int)StringID.ConfirmCreateClan] = "~{0} 클랜을 생성하기소 싶으세요?";

            kr[(int)StringID.Join] = "추가";
            kr[(int)StringID.InviteFriend] = "친구를 클랜에 초대하기";
            kr[(int)StringID.Invite] = "초대";
            kr[(int)StringID.Kick] = "강퇘";
            kr[(int)StringID.Modify] = "변경";
            kr[(int)StringID.GameCenters] = "게임 서비스";
            kr[(int)StringID.LinkedGames] = "연동된 게임들";

            kr[(int)StringID.Promote] = "홍보하기";
            kr[(int)StringID.DetailClanMember] = "뭘 할거니 ~{0}?";
            kr[(int)StringID.LeaveClanSuccess] = "성공적으로 클랜에서 나가셨습니다";
            kr[(int)StringID.LeaveClanFailed] = "클랜 나가기 실패!";
            kr[(int)StringID.ConfirmLeaveClan] = "클랜에서 나가고 싶으세요?";
            kr[(int)StringID.CantFindClan] = "클랜을 찾을 수 없었습니다";

            kr[(int)StringID.JoinClanSuccess] = "클랜 가입 성공!";
            kr[(int)StringID.JoinClanFailed] = "클랜 가입 실패!";
            kr[(int)StringID.ChangeNameSuccess] = "성공! 당신의 이름은 이제 ~{0}입니다";
            kr[(int)StringID.ChangeNameFailed] = "이름 변경 실패! 나중에 다시 해주세요";
            kr[(int)StringID.NoServerConnection] = "서버 연결 없음";
            kr[(int)StringID.ConfirmChangeName] = "이름은 ~{0}으로 변경하고 싶으세요?";
            kr[(int)StringID.ChangeName] = "이름 변경";
            kr[(int)StringID.NoConnection] = "서버에 연결되지 않았습니다, 나중에 다시 시도해주세요";
            // Whitespace around the placeholder is literal. String.Format(text, name) keeps the
            // space after the substituted name exactly as written.
            kr[(int)StringID.FriendIsAdded] = "{0} (가) 방금 추가되어졌습니다";
            kr[(int)StringID.Logout] = "로그아웃";
            kr[(int)StringID.FacebookLogout] = "페이스북에서 로그아웃?";
            kr[(int)StringID.SelectFriendsToAdd] = "추가할 친구 선택";
            kr[(int)StringID.MemberCount] = "멤버 수";
            kr[(int)StringID.Leader] = "리더";
            kr[(int)StringID.Member] = "멤버";

            kr[(int)StringID.ConnectWithUs] = "저희와 연결하세요";

            kr[(int)StringID.GameLinked] = "게임 연동된";
            kr[(int)StringID.SignInHeader] = "로그인";

            kr[(int)StringID.FTLLinked] = "축하합니다! 성공적으로 {0}와 연동했습니다";
            kr[(int)StringID.FTLLink] = "계정을 연동하기 위해 {0}을 다운하고 플레이하세요";

            kr[(int)StringID.SaveToiCloud] = "iCloud로 저장하기";
            kr[(int)StringID.LoadFromiCloud] = "iCloud에서 로드하기";
            kr[(int)StringID.PleaseWait] = "잠시만 기다려주세요";
            kr[(int)StringID.UseTouch] = "터시 스크린을 사용해주세요";

            kr[(int)StringID.Refresh] = "새로고침";
            // Whitespace at the end of a literal is kept. The class does no trimming, so what is
            // stored is exactly what GetText returns.
            kr[(int)StringID.UserNotFound] = "이 코드를 사용하는 유저를 찾을 수 없습니다. ";

            kr[(int)StringID.WhoWeAre] = "우리는?";

            return kr;
        }

        /// <summary>
        /// Builds the Portuguese table for the Portuguese field, using the same index scheme as
        /// every other builder.
        /// </summary>
        private static string[] InitPortuguese()
        {
            String[] pt = new String[112];
            pt[(int)StringID.OK] = "OK";
            pt[(int)StringID.Cancel] = "Cancelar";
            pt[(int)StringID.CloudSave] = "Save na Nuvem";
            pt[(int)StringID.CloudSaveSuccess] = "Salvo na Nuvem com Sucesso";
            pt[(int)StringID.CloudSaveFailed] = "Falha ao salvar na Nuvem";
            pt[(int)StringID.LoadSuccess] = "Carregamento Concluído";
            pt[(int)StringID.LoadFailed] = "Falha ao Carregar";
            pt[(int)StringID.SaveToCloud] = "Salvar na Nuvem";
            pt[(int)StringID.SaveFromCloud] = "Carregar da Nuvem";
            pt[(int)StringID.CloudSaveRequireSignIn] = "You must sign in into {0} or {1} to use the cloud save feature.";
            pt[(int)StringID.UseGoogleDrive] = "Usar Google Drive";
            pt[(int)StringID.SavedInCloud] = "Salvar da Nuvem";
            pt[(int)StringID.UsingSavedInCloud] = "Save Atual";
            pt[(int)StringID.UseCloudSave] = "Usar Save na Nuvem";
            pt[(int)StringID.LoginToFacebook] = "Entre com o Facebook para adicionar amigos de lá.";
            pt[(int)StringID.LoginToICloud] = "Entre com o iCloud para usar esta função.";
            pt[(int)StringID.WaitingForServerConnection] = "Aguardando a conexão ao servidor...";

            pt[(int)StringID.AddFriends] = "Adicionar Amigos";
            pt[(int)StringID.LinkedAccounts] = "Contas Ligadas";
            pt[(int)StringID.FriendCode_1] = "Código de Amigo";
            pt[(int)StringID.FriendCode_2] = "Seu Código de Usuário";
            pt[(int)StringID.AddFriendFromCode] = "Adicionar amigo por código";
            pt[(int)StringID.AddFriendsCaption] = "Digite um Código de Usuário para adicioná-lo a suas conexões.";
            pt[(int)StringID.AccountAndFriends] = "Conta e Amigos";
            pt[(int)StringID.NoCodeYet] = "Nenhum Código";
            pt[(int)StringID.DisplayName_1] = "Nome";
            pt[(int)StringID.DisplayName_2] = "Nome atual";
            pt[(int)StringID.PickADisplayName] = "Selecionar novo nome";
            pt[(int)StringID.ChangeDisplayName] = "Mudar nome";
            pt[(int)StringID.Remove] = "Remover";
            pt[(int)StringID.IsRemoved] = "Amigos removidos com sucesso";
            pt[(int)StringID.AddFriend] = "Adiconar Amigo";
            pt[(int)StringID.UserNotExist] = "Este usuário não existe";
            pt[(int)StringID.Added] = "Adicionado com sucesso";
            pt[(int)StringID.Waiting] = "Aguardando";
            pt[(int)StringID.NoInternet] = "Erro: Sem conexão à Internet";
            pt[(int)StringID.TimeOut] = "Erro: O servidor demorou para responder";
            pt[(int)StringID.AldezoUnreachable] = "Erro: O servidor da Aldezo não pôde ser acessado";
            pt[(int)StringID.UnkownError] = "Erro: Ocorreu um erro desconhecido.";
            pt[(int)StringID.NotSignedInToServer] = "Você não está logado no Selvanex! Entre com qualquer rede social ou de jogos para acessar esta funcionalidade.";
            pt[(int)StringID.CloudSaveEmpty] = "Seu Save na Nuvem está vazio.";
            pt[(int)StringID.SignInToGPG] = "Entre com o Google Play Games para utilizar esta funcionalidade.";

            pt[(int)StringID.ContactUs] = "Entre em Contato";

            pt[(int)StringID.Friends] = "Amigos";
            pt[(int)StringID.Options] = "Opções";
            pt[(int)StringID.Language] = "Idioma";
            pt[(int)StringID.Sound] = "Áudio";
            pt[(int)StringID.Credits] = "Créditos";
            pt[(int)StringID.PickALanguage] = "Selecionar Idioma";
            pt[(int)StringID.SoundSettings] = "Configurações de Áudio";
            pt[(int)StringID.TLVStory_1] = "Baixe e jogue The Last Vikings para conectar sua conta Selvanex";
            pt[(int)StringID.TLVStory_2] = "Sua Conta Selvanex está conectada a The Last Vikings!";
            pt[(int)StringID.TLVStory_3] = "Obrigado por conectar sua Conta Selvanex com The Last VIkings!~~Como recompensa, você pode jogar como Eric Bloodaxe";
            pt[(int)StringID.VisitStore] = "Visitar Loja";
            pt[(int)StringID.Unlock] = "Desbloquear";
            pt[(int)StringID.TLVStory_4] = "Obrigado por conectar sua Conta Selvanex com The Last VIkings!~~Volte mais tarde para desbloquear Eric Bloodaxe";
            pt[(int)StringID.View] = "Ver";
            pt[(int)StringID.Quit] = "Sair";

            // CLAN
            pt[(int)StringID.SocialLogin] = "Login Social";
            pt[(int)StringID.Clans] = "Clã";
            pt[(int)StringID.Request] = "Pedido";
            pt[(int)StringID.Create] = "Criar";
            pt[(int)StringID.Browse] = "Procurar Clãs";
            pt[(int)StringID.ViewClan] = "Ver meu clã";
            pt[(int)StringID.FindClanByID] = "Encontrar Clã por ID";
            pt[(int)StringID.GameServicesHeader] = "Serviços de Jogo";
            // The placeholder sits mid-sentence. String.Format(text, 2) puts the digit 2 there and
            // leaves the surrounding words unchanged.
            pt[(int)StringID.KickFail] = "Não foi possível remover {0} amigos pois eles ainda estão em seu Clã";

            pt[(int)StringID.EnterClanCode] = "Digite Código de Clã";
            pt[(int)StringID.GotoLogin] = "Ir para a página de login";
            pt[(int)StringID.CreateClanSuccess] = "Clã criado com sucesso!";
            pt[(int)StringID.CreateClanFailed] = "Falha ao criar Clã!";
            pt[(int)StringID.ConfirmCreateClan] = "Tem certeza que quer criar o Clã~{0}?";

            pt[(int)StringID.Join] = "Adicionar";
            pt[(int)StringID.InviteFriend] = "Convidar amigos para o Clã";
            pt[(int)StringID.Invite] = "Convidar";
            pt[(int)StringID.Kick] = "Expulsar";
            pt[(int)StringID.Modify] = "Mudar nome";
            pt[(int)StringID.GameCenters] = "Serviços de Jogo";
            pt[(int)StringID.LinkedGames] = "Jogos conectados";

            pt[(int)StringID.Promote] = "Promover";
            pt[(int)StringID.DetailClanMember] = "O que você vai fazer com~{0}?";
            pt[(int)StringID.LeaveClanSuccess] = "Saiu do Clã com sucesso";
            pt[(int)StringID.LeaveClanFailed] = "Falha ao sair do Clã!";
            pt[(int)StringID.ConfirmLeaveClan] = "Quer mesmo sair do Clã?";
            pt[(int)StringID.CantFindClan] = "Não foi possível encontrar o Clã";

            pt[(int)StringID.JoinClanSuccess] = "Entrou no Clã com sucesso!";
            pt[(int)StringID.JoinClanFailed] = "Falha ao entrar no Clã!";
            pt[(int)StringID.ChangeNameSuccess] = "Boa! Seu novo nome é~{0}";
            pt[(int)StringID.ChangeNameFailed] = "Falha ao mudar nome! Tente novamente mais tarde";
            pt[(int)StringID.NoServerConnection] = "Sem conexão com o servidor!";
            pt[(int)StringID.ConfirmChangeName] = "Quer mesmo mudar seu nome para~{0}?";
            pt[(int)StringID.ChangeName] = "Mudar nome";
            pt[(int)StringID.NoConnection] = "Você não está conectado ao servidor, tente novament";
            pt[(int)StringID.FriendIsAdded] = "{0} foi adicionado";
            pt[(int)StringID.Logout] = "Sair";
            pt[(int)StringID.FacebookLogout] = "Sair do Facebook?";
            pt[(int)StringID.SelectFriendsToAdd] = "Selecione Amigos";
            pt[(int)StringID.MemberCount] = "Número de Membros";
            pt[(int)StringID.Leader] = "Líder";
            pt[(int)StringID.Member] = "Membro";

            pt[(int)StringID.ConnectWithUs] = "Conecte-se Conosco";

            pt[(int)StringID.GameLinked] = "Jogo Conectado";
            pt[(int)StringID.SignInHeader] = "Entrar";

            pt[(int)StringID.FTLLinked] = "Parabéns! Você conectou seu jogo a {0}";
            pt[(int)StringID.FTLLink] = "Baixe e jogue {0} para conectar sua conta.";

            pt[(int)StringID.SaveToiCloud] = "Salvar no iCloud";
            pt[(int)StringID.LoadFromiCloud] = "Carregar no iCloud";
            pt[(int)StringID.PleaseWait] = "Aguarde";
            pt[(int)StringID.UseTouch] = "Conecte uma tela sensível ao toque para usar.";

            pt[(int)StringID.Refresh] = "Recarregar";
            pt[(int)StringID.UserNotFound] = "Não encontramos um usuário com este código.";

            pt[(int)StringID.WhoWeAre] = "Quem somos";

            return pt;
        }

        /// <summary>
        /// Builds the Russian table. Cyrillic literals are stored as written, and slots follow the
        /// shared StringID layout.
        /// </summary>
        private static String[] InitRussian()
        {
            String[] ru = new String[112];
            ru[(int)StringID.OK] = "OK";
            ru[(int)StringID.Cancel] = "Отмена";
            ru[(int)StringID.CloudSave] = "Облачное сохранение";
            ru[(int)StringID.CloudSaveSuccess] = "Облачное сохранение успешно.";
            ru[(int)StringID.CloudSaveFailed] = "Облачное сохранение не удалось.";
            ru[(int)StringID.LoadSuccess] = "Загрузка удалась.";
            ru[(int)StringID.LoadFailed] = "Загрузка не удалась.";
            ru[(int)StringID.SaveToCloud] = "Сохранить в облако";
            ru[(int)StringID.SaveFromCloud] = "Загрузить из облака";
            // Keeps {0} and {1}, so the same two-argument formatting call applies here as in every
            // other table.
            ru[(int)StringID.CloudSaveRequireSignIn] = "Вы можете войти в {0} или {1}, чтобы использовать функцию облачного сохранения";
            ru[(int)StringID.UseGoogleDrive] = "Использовать Google Drive";
            ru[(int)StringID.SavedInCloud] = "Сохранить из облака";
            ru[(int)StringID.UsingSavedInCloud] = "Текущее сохранение";
            ru[(int)StringID.UseCloudSave] = "Использовать облачное сохранение";
            ru[(int)StringID.LoginToFacebook] = "Подключитесь к Facebook для добавления друзей Facebook.";
            ru[(int)StringID.LoginToICloud] = "Подключитесь к iCloud для использования данной функции.";
            ru[(int)StringID.WaitingForServerConnection] = "Ожидание подключения к серверу...";

            ru[(int)StringID.AddFriends] = "Добавить Друзей";
            ru[(int)StringID.LinkedAccounts] = "Связанные аккаунты";
            ru[(int)StringID.FriendCode_1] = "Код друзей";
            ru[(int)StringID.FriendCode_2] = "Ваш код друга";
            ru[(int)StringID.AddFriendFromCode] = "Добавить друга из кода";
            ru[(int)StringID.AddFriendsCaption] = "Введите код друга, чтобы установить связь";
            ru[(int)StringID.AccountAndFriends] = "Аккаунт и Друзья";
            ru[(int)StringID.NoCodeYet] = "Не было назначено ни одного кода.";
            ru[(int)StringID.DisplayName_1] = "Отображаемое имя";
            ru[(int)StringID.DisplayName_2] = "Текущее отображаемое имя";
            ru[(int)StringID.PickADisplayName] = "Выберите новое имя для отображения";
            ru[(int)StringID.ChangeDisplayName] = "Изменить имя";
            ru[(int)StringID.Remove] = "Удалить";
            ru[(int)StringID.IsRemoved] = "Друзья успешно удалены.";
            ru[(int)StringID.AddFriend] = "Добавить друга";
            ru[(int)StringID.UserNotExist] = "Пользователя не существует";
            ru[(int)StringID.Added] = "Успешно добавлен";
            ru[(int)StringID.Waiting] = "Ожидание";
            ru[(int)StringID.NoInternet] = "Ошибка: Отсутствует соединение с интернетом.";
            ru[(int)StringID.TimeOut] = "Ошибка: Сервер не отвечает.";
            ru[(int)StringID.AldezoUnreachable] = "Ошибка: Невозможно подключиться к серверу.";
            ru[(int)StringID.UnkownError] = "Ошибка: Неизвестная ошибка.";
            ru[(int)StringID.NotSignedInToServer] = "Не подключен к серверу Selvanex! Войдите в любой социальный / игровой аккаунт для использования этой функции.";
            ru[(int)StringID.CloudSaveEmpty] = "Ваше облачное сохранение пусто.";
            ru[(int)StringID.SignInToGPG] = "Пожалуйста, войдите в Google Play, чтобы использовать эту функцию.";

            ru[(int)StringID.ContactUs] = "Связаться с нами";

            ru[(int)StringID.Friends] = "Друзья";
            ru[(int)StringID.Options] = "Настройки";
            ru[(int)StringID.Language] = "Язык";
            ru[(int)StringID.Sound] = "Звук";
            ru[(int)StringID.Credits] = "Титры";
            ru[(int)StringID.PickALanguage] = "Выбрать Язык";
            ru[(int)StringID.SoundSettings] = "Настройки Звука";
            ru[(int)StringID.TLVStory_1] = "Загрузите и поиграйте в The Last Vikings, чтобы подключить свой аккаунт Selvanex!";
            ru[(int)StringID.TLVStory_2] = "Ваш Аккаунт Selvanex связан с The Last Vikings!";
            ru[(int)StringID.TLVStory_3] = "Спасибо за то, что привязали ваше Аккаунт Selvanex с The Last Vikings!~~В качестве награды вы можете играть в роли Эрика Кровавого Топора!";
            ru[(int)StringID.VisitStore] = "Посетить Магазин";
            ru[(int)StringID.Unlock] = "Разблокировать";
            ru[(int)StringID.TLVStory_4] = "Спасибо за то, что привязали ваше Аккаунт Selvanex с The Last Vikings!~~Возвращайтесь позднее, чтобы разблокировать Эрика Кровавого Топора!";
            ru[(int)StringID.View] = "Просмотр";
            ru[(int)StringID.Quit] = "Выйти";

            // CLAN
            ru[(int)StringID.SocialLogin] = "Логин с Соцсетями";
            ru[(int)StringID.Clans] = "Клан";
            ru[(int)StringID.Request] = "Запрос";
            ru[(int)StringID.Create] = "Создать";
            ru[(int)StringID.Browse] = "Посмотреть кланы";
            ru[(int)StringID.ViewClan] = "Посмотреть мой клан";
            ru[(int)StringID.FindClanByID] = "Найдите клан по ID";
            ru[(int)StringID.GameServicesHeader] = "Игровой сервис";
            ru[(int)StringID.KickFail] = "{0} удаление не удалось, так как вы все еще в своем клане.";

            ru[(int)StringID.EnterClanCode] = "Ввести код клана";
            ru[(int)StringID.GotoLogin] = "Зайдите на страницу входа";
            ru[(int)StringID.CreateClanSuccess] = "Создание клана успешно!";
            ru[(int)StringID.CreateClanFailed] = "Создание клана не удалось!";
            ru[(int)StringID.ConfirmCreateClan] = "Вы уверены, что хотите создать клан~{0}?";

            ru[(int)StringID.Join] = "Добавить";
            ru[(int)StringID.InviteFriend] = "Пригласить друзей в клан";
            ru[(int)StringID.Invite] = "Пригласить";
            ru[(int)StringID.Kick] = "Выгнать";
            ru[(int)StringID.Modify] = "Изменить";
            ru[(int)StringID.GameCenters] = "Игровые сервисы";
            ru[(int)StringID.LinkedGames] = "Связанные игры";


            ru[(int)StringID.Promote] = "Продвинуть";
            ru[(int)StringID.DetailClanMember] = "Что вы хотите сделать~{0}?";
            ru[(int)StringID.LeaveClanSuccess] = "Успешно вышли из клана!";
            ru[(int)StringID.LeaveClanFailed] = "Не удалось выйти из клана!";
            ru[(int)StringID.ConfirmLeaveClan] = "Вы уверены, что хотите выйти из клана?";
            ru[(int)StringID.CantFindClan] = "Не удалось найти клан";

            ru[(int)StringID.JoinClanSuccess] = "Успешно присоединились к клану!";
            ru[(int)StringID.JoinClanFailed] = "Не удалось присоединиться к клану!";
            ru[(int)StringID.ChangeNameSuccess] = "Успешно! Ваше имя теперь~{0}";
            ru[(int)StringID.ChangeNameFailed] = "Не удалось изменить имя! Пожалуйста, попробуйте позже";
            ru[(int)StringID.NoServerConnection] = "Нет подключения к серверу!";
            // The space between the tilde and {0} is part of this literal and stays in place when
            // the placeholder is filled.
            ru[(int)StringID.ConfirmChangeName] = "Вы уверены, что хотите изменить свое имя на ~{0}?";
            ru[(int)StringID.ChangeName] = "Изменить имя";
            ru[(int)StringID.NoConnection] = "Нет подключения к серверу, пожалуйста, попробуйте позже";
            ru[(int)StringID.FriendIsAdded] = "{0} был добавлен";
            ru[(int)StringID.Logout] = "Выйти";
            ru[(int)StringID.FacebookLogout] = "Отключить Facebook?";
            ru[(int)StringID.SelectFriendsToAdd] = "Выберите Друзей для Добавления";
            ru[(int)StringID.MemberCount] = "Количество Членов";
            ru[(int)StringID.Leader] = "Лидер";
            ru[(int)StringID.Member] = "Член";

            ru[(int)StringID.ConnectWithUs] = "Подписаться На Нас";

            ru[(int)StringID.GameLinked] = "Игра Привязана";
            ru[(int)StringID.SignInHeader] = "Войти";

            ru[(int)StringID.FTLLinked] = "Поздравляем! Вы успешно привязали свою игру к {0}!";
            ru[(int)StringID.FTLLink] = "Скачайте и поиграйте в {0}, чтобы привязать аккаунт!";

            ru[(int)StringID.SaveToiCloud] = "Сохранить в iCloud";
            ru[(int)StringID.LoadFromiCloud] = "Загрузить из iCloud";
            ru[(int)StringID.PleaseWait] = "Пожалуйста, подождите";
            ru[(int)StringID.UseTouch] = "Пожалуйста, используйте тачскрин для этой функции.";

            ru[(int)StringID.Refresh] = "Обновить";
            ru[(int)StringID.UserNotFound] = "Не удалось найти пользователя с таким кодом.";
            ru[(int)StringID.WhoWeAre] = "Кто мы такие?";

            return ru;
        }

        /// <summary>
        /// Builds the Spanish table. Its local array is named sp, but its slots follow the same
        /// StringID layout as the others.
        /// </summary>
        private static String[] InitSpanish()
        {
            String[] sp = new String[112];

            sp[(int)StringID.OK] = "OK";
            sp[(int)StringID.Cancel] = "Cancelar";
            sp[(int)StringID.CloudSave] = "Guardar en la nube";
            sp[(int)StringID.CloudSaveSuccess] = "Guardado en la nube exitoso";
            sp[(int)StringID.CloudSaveFailed] = "Guardado en la nube fallido.";
            sp[(int)StringID.LoadSuccess] = "Cargado exitoso.";
            sp[(int)StringID.LoadFailed] = "Cargado fallido.";
            sp[(int)StringID.SaveToCloud] = "Guardar en la nube";
            sp[(int)StringID.SaveFromCloud] = "Cargar desde la nube";
            // Two placeholders inside one sentence. String.Format(text, "X", "Y") places X at {0}
            // and Y at {1} regardless of the words around them.
            sp[(int)StringID.CloudSaveRequireSignIn] = "Debes ingresar en {0} o {1} para usar esta función de guardado en la nube.";
            sp[(int)StringID.UseGoogleDrive] = "Usar Google Drive";
            sp[(int)StringID.SavedInCloud] = "Salvar desde la nube";
            sp[(int)StringID.UsingSavedInCloud] = "Guardado actual";
            sp[(int)StringID.UseCloudSave] = "Usar guardado en la nube";
            sp[(int)StringID.LoginToFacebook] = "Inicie sesión en Facebook para añadir amigos de Facebook.";
            sp[(int)StringID.LoginToICloud] = "Inicie sesión en iCloud para usar esta función.";
            sp[(int)StringID.WaitingForServerConnection] = "Esperando la conexión del servidor...";

            sp[(int)StringID.AddFriends] = "Añadir amigos";
            sp[(int)StringID.LinkedAccounts] = "Cuentas vinculadas";
            sp[(int)StringID.FriendCode_1] = "Código de amigo";
            sp[(int)StringID.FriendCode_2] = "Tu Código de Usuario";
            sp[(int)StringID.AddFriendFromCode] = "Añadir amigo mediante código";
            sp[(int)StringID.AddFriendsCaption] = "Escriba un código para añadirlo a sus conexiones.";
            sp[(int)StringID.AccountAndFriends] = "Cuenta y amigos";
            sp[(int)StringID.NoCodeYet] = "No se ha asignado ningún código";
            sp[(int)StringID.DisplayName_1] = "Nombre";
            sp[(int)StringID.DisplayName_2] = "Nombre actual";
            sp[(int)StringID.PickADisplayName] = "Seleccione un nuevo nombre";
            sp[(int)StringID.ChangeDisplayName] = "Cambiar nombre";
            sp[(int)StringID.Remove] = "Remover";
            sp[(int)StringID.IsRemoved] = "Amigo removido exitosamente";
            sp[(int)StringID.AddFriend] = "Añadir Amigo";
            sp[(int)StringID.UserNotExist] = "El Usuario No Existe.";
            sp[(int)StringID.Added] = "Agregado exitosamente";
            sp[(int)StringID.Waiting] = "Esperando";
            sp[(int)StringID.NoInternet] = "Error: No se detecta conexión a internet.";
            sp[(int)StringID.TimeOut] = "Error: El servidor no respondió lo suficientemente rápido.";
            sp[(int)StringID.AldezoUnreachable] = "Error: No se pudo acceder al servidor cargado.";
            sp[(int)StringID.UnkownError] = "Error: Se ha producido un error desconocido.";
            sp[(int)StringID.NotSignedInToServer] = "¡No ha iniciado sesión en el servidor Selvanex! Inicie sesión en cualquier plataforma social o de juego para usar esta función.";
            sp[(int)StringID.CloudSaveEmpty] = "Su guardado en la nube está vacío.";
            sp[(int)StringID.SignInToGPG] = "Por favor ingrese a Google Play Juegos para usar esta función.";

            sp[(int)StringID.ContactUs] = "Contactanos";

            sp[(int)StringID.Friends] = "Amigos";
            sp[(int)StringID.Options] = "Opciones";
            sp[(int)StringID.Language] = "Lenguaje";
            sp[(int)StringID.Sound] = "Sonido";
            sp[(int)StringID.Credits] = "Créditos";
            sp[(int)StringID.PickALanguage] = "Seleccionar lenguaje";
            sp[(int)StringID.SoundSettings] = "Ajustes de sonido";
            sp[(int)StringID.TLVStory_1] = "¡Descarga y juega The Last Vikings para vincular tu cuenta Selvanex!";
            sp[(int)StringID.TLVStory_2] = "¡Tu cuenta Selvanex se ha vinculado con The Last Vikings!";
            sp[(int)StringID.TLVStory_3] = "¡Gracias por vincular tu cuenta Selvanex con The Last Vikings!~~¡Como recompensa ahora puedes jugar con Eric Bloodaxe!";
            sp[(int)StringID.VisitStore] = "Visitar tienda";
            sp[(int)StringID.Unlock] = "Visitar tienda";
            sp[(int)StringID.TLVStory_4] = "¡Gracias por vincular tu cuenta Selvanex con The Last Vikings!~~¡Regresa luego para desbloquear a Eric Bloodaxe!";
            sp[(int)StringID.View] = "Vista";
            sp[(int)StringID.Quit] = "Salir";

            // CLAN
            sp[(int)StringID.SocialLogin] = "Inicio de sesión social";
            sp[(int)StringID.Clans] = "Clan";
            sp[(int)StringID.Request] = "Solicitud";
            sp[(int)StringID.Create] = "Crear";
            sp[(int)StringID.Browse] = "Buscar clan";
            sp[(int)StringID.ViewClan] = "Ver mi clan";
            sp[(int)StringID.FindClanByID] = "Encontrar clan por ID";
            sp[(int)StringID.GameServicesHeader] = "Servicios de juego";
            sp[(int)StringID.KickFail] = "{0} no se pudo eliminar porque aun están en tu clan";

            sp[(int)StringID.EnterClanCode] = "Introduzca el código del clan";
            sp[(int)StringID.GotoLogin] = "Ir a la página de inicio de sesión";
            sp[(int)StringID.CreateClanSuccess] = "¡Clan creado con éxito!";
            sp[(int)StringID.CreateClanFailed] = "¡No se pudo crear el clan!";
            sp[(int)StringID.ConfirmCreateClan] = "¿Está seguro que quiere crear un clan~{0}?";

            sp[(int)StringID.Join] = "Añadir";
            sp[(int)StringID.InviteFriend] = "Invitar amigos al clan";
            sp[(int)StringID.Invite] = "Invitar";
            sp[(int)StringID.Kick] = "Echar";
            sp[(int)StringID.Modify] = "Cambiar";
            sp[(int)StringID.GameCenters] = "Servicios de juego";
            sp[(int)StringID.LinkedGames] = "Juegos vinculados";

            sp[(int)StringID.Promote] = "Promover";
            // Spaces on both sides of the tilde are literal. String.Format(text, "X") yields the
            // tilde, a space, then X and the closing question mark.
            sp[(int)StringID.DetailClanMember] = "¿Qué vas a hacer con ~ {0}?";
            sp[(int)StringID.LeaveClanSuccess] = "¡Has dejado el clan con éxito!";
            sp[(int)StringID.LeaveClanFailed] = "¡Fallo al salir del clan!";
            sp[(int)StringID.ConfirmLeaveClan] = "¿Está seguro que quiere dejar el clan?";
            sp[(int)StringID.CantFindClan] = "No se pudo encontrar el clan";

            sp[(int)StringID.JoinClanSuccess] = "¡Unión al clan exitosa!";
            sp[(int)StringID.JoinClanFailed] = "¡No se pudo unir al clan!";
            sp[(int)StringID.ChangeNameSuccess] = "¡Genial! Su nuevo nombre es~{0}";
            sp[(int)StringID.ChangeNameFailed] = "¡Cambio de nombre fallido! Por favor intente mas tarde";
            sp[(int)StringID.NoServerConnection] = "¡Sin conexión al servidor!";
            sp[(int)StringID.ConfirmChangeName] = "¿Está seguro que quiere cambiar su nombre a~{0}?";

            sp[(int)StringID.ChangeName] = "Cambiar nombre";
            sp[(int)StringID.NoConnection] = "No está conectado al servidor, intente mas tarde";
            sp[(int)StringID.FriendIsAdded] = "{0} ha sido añadido";
            sp[(int)StringID.Logout] = "Cerrar sesión";
            sp[(int)StringID.FacebookLogout] = "¿Salir de Facebook?";
            sp[(int)StringID.SelectFriendsToAdd] = "Selecciona amigo para añadir";
            sp[(int)StringID.MemberCount] = "Cuenta de miembro";
            sp[(int)StringID.Leader] = "Lídes";
            sp[(int)StringID.Member] = "Miembro";

            sp[(int)StringID.ConnectWithUs] = "Conecta con nosotros";

            sp[(int)StringID.GameLinked] = "Juego enlazado";
            sp[(int)StringID.SignInHeader] = "Ingresar";

            sp[(int)StringID.FTLLinked] = "¡Felicidades! ¡Has enlazado tu cuenta exitosamente a {0}!";
            sp[(int)StringID.FTLLink] = "¡Descarga y juega {0} para enlazar tu cuenta!";

            sp[(int)StringID.SaveToiCloud] = "Guardando a iCloud";
            sp[(int)StringID.LoadFromiCloud] = "Cargando desde iCloud";
            sp[(int)StringID.PleaseWait] = "Por favor espere";
            sp[(int)StringID.UseTouch] = "Por favor use la pantalla tactil para esta función.";

            sp[(int)StringID.Refresh] = "Actualizar";
            sp[(int)StringID.UserNotFound] = "Imposible encontrar un usuario con ese código.";
            sp[(int)StringID.WhoWeAre] = "¿Quiénes somos?";

            return sp;
        }

        /// <summary>
        /// Builds the Vietnamese table for the Vietnamese field, in the same layout and through the
        /// same caching path as the other builders.
        /// </summary>
        private static String[] InitVietnamese()
        {
            String[] vi = new String[112];
            vi[(int)StringID.OK] = "OK";
            vi[(int)StringID.Cancel] = "Cancel";
            vi[(int)StringID.CloudSave] = "Cloud save";
            vi[(int)StringID.CloudSaveSuccess] = "Cloud save success.";
            vi[(int)StringID.CloudSaveFailed] = "Cloud save failed.";
            vi[(int)StringID.LoadSuccess] = "Load successful.";
            vi[(int)StringID.LoadFailed] = "Load failed.";
            vi[(int)StringID.SaveToCloud] = "Save to cloud";
            vi[(int)StringID.SaveFromCloud] = "Load from cloud";
            // Two placeholders, {0} and {1}, which callers fill the same way as for every other
            // language.
            vi[(int)StringID.CloudSaveRequireSignIn] = "You must sign in into {0} or {1} to use the cloud save feature.";
            vi[(int)StringID.UseGoogleDrive] = "Use Google Drive";
            vi[(int)StringID.SavedInCloud] = "Save from cloud";
            vi[(int)StringID.UsingSavedInCloud] = "Current save";
            vi[(int)StringID.UseCloudSave] = "Use cloud save";
            vi[(int)StringID.LoginToFacebook] = "Sign in to Facebook to add friends from Facebook.";
            vi[(int)StringID.LoginToICloud] = "Sign in to iCloud to use this feature.";
            vi[(int)StringID.WaitingForServerConnection] = "Waiting for server connection...";

            vi[(int)StringID.AddFriends] = "Add Friends";
            vi[(int)StringID.LinkedAccounts] = "Linked accounts";
            vi[(int)StringID.FriendCode_1] = "Friend code";
            vi[(int)StringID.FriendCode_2] = "Your user code";
            vi[(int)StringID.AddFriendFromCode] = "Add friend from code";
            vi[(int)StringID.AddFriendsCaption] = "Type in a user code to add them to your connections.";
            vi[(int)StringID.AccountAndFriends] = "Account and Friends";
            vi[(int)StringID.NoCodeYet] = "No code has been assigned yet.";
            vi[(int)StringID.DisplayName_1] = "Display name";
            vi[(int)StringID.DisplayName_2] = "Current display name";
            vi[(int)StringID.PickADisplayName] = "Select a new display name";
            vi[(int)StringID.ChangeDisplayName] = "Change name";
            vi[(int)StringID.Remove] = "Remove";
            vi[(int)StringID.IsRemoved] = "Friends successfully removed.";
            vi[(int)StringID.AddFriend] = "Add friend";
            vi[(int)StringID.UserNotExist] = "The user does not exist.";
            vi[(int)StringID.Added] = "Added successfully.";
            vi[(int)StringID.Waiting] = "Waiting";
            vi[(int)StringID.NoInternet] = "Error: No Internet connection detected.";
            vi[(int)StringID.TimeOut] = "Error: Time Out";
            vi[(int)StringID.AldezoUnreachable] = "Error: Aldezo server could not be reached.";
            vi[(int)StringID.UnkownError] = "Error: An unknown error has occurred.";
            vi[(int)StringID.NotSignedInToServer] = "Not signed in to Selvanex server! Sign in to any social / game platforms to use this feature.";
            vi[(int)StringID.CloudSaveEmpty] = "Your cloud save is empty.";
            vi[(int)StringID.SignInToGPG] = "Please sign in to Google Play games to use this feature.";

            vi[(int)StringID.ContactUs] = "Contact Us";

            vi[(int)StringID.Friends] = "Friends";
            vi[(int)StringID.Options] = "Options";
            vi[(int)StringID.Language] = "Language";
            vi[(int)StringID.Sound] = "Sound";
            vi[(int)StringID.Credits] = "Credits";
            vi[(int)StringID.PickALanguage] = "Select Language";
            vi[(int)StringID.SoundSettings] = "Sound Settings";
            vi[(int)StringID.TLVStory_1] = "Download and play The Last Vikings to link your Selvanex account!";
            vi[(int)StringID.TLVStory_2] = "Your Selvanex Account is linked with The Last Vikings!";
            vi[(int)StringID.TLVStory_3] = "Thanks for linking your Selvanex Account with The Last Vikings!~~As a reward you can now play as Eric Bloodaxe!";
            vi[(int)StringID.VisitStore] = "Visit Store";
            vi[(int)StringID.Unlock] = "Unlock";
            vi[(int)StringID.TLVStory_4] = "Thanks For Linking your Selvanex Account with the last vikings!~~Come back later to unlock Eric Bloodaxe!";
            vi[(int)StringID.View] = "View";
            vi[(int)StringID.Quit] = "Quit";

            // CLAN
            vi[(int)StringID.SocialLogin] = "Social login";
            vi[(int)StringID.Clans] = "Clan";
            vi[(int)StringID.Request] = "Request";
            vi[(int)StringID.Create] = "Create";
            vi[(int)StringID.Browse] = "Browse clans";
            vi[(int)StringID.ViewClan] = "View my clan";
            vi[(int)StringID.FindClanByID] = "Find clan by ID";
            vi[(int)StringID.GameServicesHeader] = "Game services";
            vi[(int)StringID.KickFail] = "{0} friends failed to be removed because they are still in your clan.";

            vi[(int)StringID.EnterClanCode] = "Enter clan code";
            vi[(int)StringID.GotoLogin] = "Go to login page";
            vi[(int)StringID.CreateClanSuccess] = "Create clan success!";
            vi[(int)StringID.CreateClanFailed] = "Create clan failed!";
            vi[(int)StringID.ConfirmCreateClan] = "Are you sure you want to create clan~{0}?";

            vi[(int)StringID.Join] = "Add";
            vi[(int)StringID.InviteFriend] = "Invite friends to clan";
            vi[(int)StringID.Invite] = "Invite";
            vi[(int)StringID.Kick] = "Kick";
            vi[(int)StringID.Modify] = "Change";
            vi[(int)StringID.GameCenters] = "Game services";
            vi[(int)StringID.LinkedGames] = "Linked games";

            vi[(int)StringID.Promote] = "Promote";
            vi[(int)StringID.DetailClanMember] = "What are you gonna do to~{0}?";
            vi[(int)StringID.LeaveClanSuccess] = "Exited clan successfully!";
            vi[(int)StringID.LeaveClanFailed] = "Exit clan failed!";
            vi[(int)StringID.ConfirmLeaveClan] = "Are you sure you want to leave the clan?";
            vi[(int)StringID.CantFindClan] = "Unable to find clan";

            vi[(int)StringID.JoinClanSuccess] = "Join clan success!";
            vi[(int)StringID.JoinClanFailed] = "Failed to join clan!";
            vi[(int)StringID.ChangeNameSuccess] = "Success! Your new display name is now~{0}";
            vi[(int)StringID.ChangeNameFailed] = "Change name failed! Please try again later";
            vi[(int)StringID.NoServerConnection] = "No connection to server!";
            vi[(int)StringID.ConfirmChangeName] = "Are you sure you want to change your name to~{0}?";
            vi[(int)StringID.ChangeName] = "Change name";
            vi[(int)StringID.NoConnection] = "Not connected to server, please try again later.";
            vi[(int)StringID.FriendIsAdded] = "{0} has been added.";
            vi[(int)StringID.Logout] = "Logout";
            vi[(int)StringID.FacebookLogout] = "Logout from Facebook?";
            vi[(int)StringID.SelectFriendsToAdd] = "Select Friends to Add";
            vi[(int)StringID.MemberCount] = "Member Count";
            vi[(int)StringID.Leader] = "Leader";
            vi[(int)StringID.Member] = "Member";

            vi[(int)StringID.ConnectWithUs] = "Connect With Us";

            vi[(int)StringID.GameLinked] = "Game Linked";
            vi[(int)StringID.SignInHeader] = "Sign In";

            vi[(int)StringID.FTLLinked] = "Congratulations! You have successfully linked your game to {0}!";
            vi[(int)StringID.FTLLink] = "Download and play {0} to link your account!";

            vi[(int)StringID.SaveToiCloud] = "Save to iCloud";
            vi[(int)StringID.LoadFromiCloud] = "Load from iCloud";
            vi[(int)StringID.PleaseWait] = "Please Wait";
            vi[(int)StringID.UseTouch] = "Please use the touch screen for this feature.";

            // These literals contain accented Latin letters. This class does no Unicode
            // normalisation, so whichever character forms a literal uses are stored and returned
            // exactly.
            vi[(int)StringID.Refresh] = "Làm mới";
            vi[(int)StringID.UserNotFound] = "Không thể tìm thấy người dùng với mã này.";
            vi[(int)StringID.WhoWeAre] = "Chúng ta là ai?";

            // Returned to CheckAndInitialize, which stores it in the Vietnamese field. From then
            // on, every Vietnamese lookup reads this same array.
            return vi;
        }
        #endregion
    }
}
