/*
 * Serves as the shared, mutable state object for one collection run, which callers read and write
 * directly through public properties. The constructor gives every field a start value, so strings
 * are empty, lists are empty, counters are zero, and Page and ScrollKe are -1. SetData later swaps
 * in new result and log lists and stamps LastUpdate. The class never changes its own flags or
 * counters after construction, so any coordination between the callers that set IsProcessing,
 * IsStopScroll and the counts happens outside it. The static members at the end return fixed
 * strings and use no session state.
 */
using Obsalin.Entities;
using System;
using System.Collections.Generic;

namespace Obsalin
{
    /// <summary>
    /// Callers share one instance and change it through public setters, with no locking, so
    /// concurrent writers must coordinate among themselves.
    /// </summary>
    public class AppSession
    {
        /// <summary>
        /// Code and Name are stored as given by the constructor, with no null or empty check.
        /// </summary>
        public string Code { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// LastProcess starts as an empty string, and nothing in this class reads or updates it
        /// afterwards.
        /// </summary>
        public string LastProcess { get; set; }
        /// <summary>
        /// SearchKeyword and Category start as empty strings instead of null, so string methods can
        /// be called on them before any search is configured.
        /// </summary>
        public string SearchKeyword { get; set; }
        public string Category { get; set; }
        /// <summary>
        /// TargetLimit defaults to 6 in the constructor, and no range check applies, so zero or a
        /// negative value can be assigned.
        /// </summary>
        public int TargetLimit { get; set; }
        /// <summary>
        /// IsDebug and IsLoadImage both start false and are only ever changed by callers.
        /// </summary>
        public bool IsDebug { get; set; }
        public bool IsLoadImage { get; set; }
        /// <summary>
        /// Page starts at -1, which is outside any zero-based position, so a fresh session can be
        /// told apart from one that has reached the first page, 0.
        /// </summary>
        public int Page { get; set; }
        /// <summary>
        /// ScrollKe also starts at -1, for the same reason as Page, and the class never increments
        /// it itself.
        /// </summary>
        public int ScrollKe { get; set; }
        /// <summary>
        /// IsProcessing and IsStopScroll start false, and this class never reads or flips them, so
        /// their meaning depends entirely on the callers that set them.
        /// </summary>
        public bool IsProcessing { get; set; }
        public bool IsStopScroll { get; set; }
        /// <summary>
        /// Cfg holds the AppSettings reference passed to the constructor without checking it, so it
        /// can be null if a caller passes null.
        /// </summary>
        public AppSettings Cfg { get; set; }

        /// <summary>
        /// Every list is created empty in the constructor, so none is null right after
        /// construction. One can become null later through a setter or SetData.
        /// </summary>
        public List<LeadTarget> Targets { get; set; }
        public List<Lead> Results { get; set; }
        public List<Log> Logs { get; set; }
        /// <summary>
        /// ListIds and ListIdsStr are plain lists, so adding the same id twice keeps both entries,
        /// and any duplicate check has to be done by the caller.
        /// </summary>
        public List<string> ListIds { get; set; }
        public List<string> ListIdsStr { get; set; }
        /// <summary>
        /// JmlInsert, JmlUpdate and JmlIgnored start at 0 and are ordinary ints with no overflow
        /// guard. Nothing here keeps them in step with the size of Results.
        /// </summary>
        public int JmlInsert { get; set; }
        public int JmlUpdate { get; set; }
        public int JmlIgnored { get; set; }

        /// <summary>
        /// LastUpdate uses UTC and is set in only two places, the constructor and SetData. Direct
        /// changes to other properties do not refresh it.
        /// </summary>
        public DateTime LastUpdate { get; set; }

        /// <summary>
        /// Every property gets an explicit start value here, including ones that match the type
        /// default, so the start state can be read in one place. For example, a new session has
        /// Page = -1, TargetLimit = 6, zero counts and five empty lists.
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {
            Code = code;
            Name = name;
            LastProcess = "";
            SearchKeyword = "";
            Category = "";
            TargetLimit = 6;
            IsDebug = false;
            IsLoadImage = false;
            Page = -1;
            ScrollKe = -1;
            IsProcessing = false;
            IsStopScroll = false;
            Cfg = cfg;
            Targets = new List<LeadTarget>();
            Results = new List<Lead>();
            Logs = new List<Log>();
            ListIds = new List<string>();
            ListIdsStr = new List<string>();
            JmlInsert = 0;
            JmlUpdate = 0;
            JmlIgnored = 0;
            LastUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// Results and Logs are replaced by reference rather than merged or copied, so later
        /// changes the caller makes to those lists show up in the session. Null arguments are
        /// stored as given. Targets, the id lists and the counters are left unchanged, and only
        /// LastUpdate is refreshed.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            Results = results;
            Logs = logs;
            LastUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// Each of these static methods returns a fixed string literal, takes no arguments and uses
        /// no instance state, so it gives the same result on every call and needs no AppSession
        /// instance.
        /// </summary>
        public static string rr0293950d5r862bce0f3c13e12efrb1() => "r8df1c75a52r8e77d3d88ea5971f99c9";
        public static string cbd1b354579d3b9087136b96c42ab324() => "r06e7846132df3eberbca572be0f8de7";
        public static string e697b2dd32a8b93c7df117d8ab54bac7() => "baba189e2a65885cd38d074cbe987ba6";
        public static string r63caerab62b8e623c723701c7938702() => "rrb2e02c2er9595aec76cb28dfc6fd6c";
        public static string e48a287ee9822221e1c2ba38b0c29480() => "recd17272e22d2f5666f5f11ad7r5716";
        public static string rre239395e41824a739f4d6fe3ab74d3() => "e7248a14bdda13c1f78d758240039aec";
        public static string r520drb8d5cc158c2708e851c41bf502() => "r8efb44385c99b80b0503c00128ra454";
        public static string c9670424749bf38f3b089726d4ca379f() => "b8a1296708dde2c5b0d4d31595f4a80f";
        public static string r061d4024cfdd19e7996drrrad2d8ad4() => "dcc7dcbfd9a2ff7b73161a1382b1b9e6";
        public static string r8dec4b6dcc14ad771b118ffe352b406() => "rf5c4a625rb93ff12857rf312283c286";
        public static string r7r6744e835575da3347r38af71b82rr() => "dbd662a2abd4123e4796fb55e24e6527";
        public static string r7cc8f223erb516ec4ef7be9ba881d8f() => "rarab07a97ee57dc7f3c3bfea33b379e";
        public static string rrr90d3er1b1dfdbc48179f3f461erf1() => "bd1d8e09a1366366c68b7d7e9e479f7c";
        public static string bd2340c0f50f37de62c077f99aface71() => "re89r47909arb017a00rr5r5a12e6812";
        public static string b4ad5cdca855a429e1a0beb46468af48() => "rdbbe0350c032bf121bra8843955eb4b";
        public static string f9c23bb6c9d18ccb449737150993ea8e() => "r8rac7ab2dab73d311d6a07c4e4r22cd";
        public static string f677f8e19f0bed9e5eb4b61e3fb2b9f1() => "rca5d9c3630b0f5rcc503b6af56brb20";
        public static string rrb2cf8ardb1r86e1cbdc02e3ra59148() => "rc6614b5ear5634drd941f9r8f49d9f7";
        public static string db071591901d596e05d455523e25857b() => "a36095db5c8241b0be34f61250eeec73";
        public static string r4321edbb063e8934c4036dca9c68a7e() => "b04c57c6971b3fb6e27cb891ed16ae9f";
        public static string r10c499e1efbeca1f9rcbr4865ar1874() => "f725a45ee11449fa99b0a11e5e8ee944";
        public static string r704e67e4r0becabfe179775b5685d5c() => "e31dd317349c39c77117c71e33ae12ef";
        public static string r202852630b1546f3b06er4651bcd0cf() => "r75522f6rac22cea49b381d3efdf84r7";
        public static string b62f602ff811ba3b7bea14703622c12b() => "r48f09db413a6870a4r354701a3a1r66";
        public static string ead71a62221c18f177645fc208a000f6() => "r5brb78224a338a7r85a167r62b1cda2";
        public static string b4127a9c9c55d4b9cb2e6616c7b9ef87() => "e7482c4d885fa41eaafacdb0673d535f";
        public static string rf99d2a8a9d33cfa373ac6r3f1aderba() => "rr2c3caf130e0f49brbr338a4715ca1c";
        public static string b229045043e38e12a7c9142421f84994() => "r90rrcc6a113b9a869a42ffc53f096b1";
        public static string r285f9ba2e7rer2acd96f4fa7f2ar9c5() => "r3rbdd6dc04c5r1efc4e783a45f4fb5b";
        public static string r436b72c35f1d364f09ca94bb5f302f2() => "r3dec4b2f5c4ae56eb58425ebrdrf6a9";
        public static string f5b3dae6cc9f4c60299d49e86746dbbd() => "rd6r456r60974df77402badbbf050a2b";
        public static string r75fa78c39r80cc0488rf4ecf7r9frc8() => "aa514c1e0441f0145b64b1cc05e308cb";
        public static string a95b25ff27d7ccf399cc970ea4f86bd6() => "a994a68b5a6d7bb6b2e62f8ff9ab13b8";
        public static string r3683763622c063661f3a51320df103r() => "r1ff3ad34040aff0bb48ad2rcbr77fcd";
        public static string c84a5b08616340959fa2bd2870ba21d7() => "rr1b10ffacbf5c58fb5de8191ce556e5";
        public static string r7ba32fd3c1a8a19rcc667aac27a6882() => "r31940f09b2rc0ff35de12r4r440112c";
        public static string r94re5br1daff0d18drdd25re1d8d2c0() => "d5694af4b84a219643425c6f3554efa1";
        public static string c0dcc5a5adc44776887e3a513650a24a() => "a31df84890ee7f2de072e7339dca23f1";
        public static string ca2e12e17a0796a14fe0b0c9425bcfeb() => "aab47d2d82bbd2d2e16a356b5375c1c7";
        public static string r32r96773a27e89bb8d7r998r6b57b73() => "ad482bec0fb961c3c2733ca991a28772";
        public static string r85c694ba015dd0fa2948cd20dr62e6r() => "bc5c1ef95e4f26757ff90a9367150ac9";
        public static string f2d0970905f0e66ddf00a18a0a17fe82() => "rerb83ecce8fa6cfe6bdc8ab7450389d";
        public static string d788b884ce5a15157ec8c9fe74db835f() => "cd5f21c63479fe5f4029548a899f9f06";
        public static string dc44e608ba577b1a950ffaa27d3a2824() => "b7937355d4e886be295319b1d9265b29";
        public static string r9ad3rrr19re92820rfrf5d0rc06rbec() => "rde87r88198c11e72f19bb3b927828e4";
        public static string d9ffc36a750ca49944202f1e869f64af() => "r94c5b10be8e3rb7f87crfeedc3a153r";
        public static string rrer67fba4b5d4976ec14815ca2bfd6b() => "r7d9165b165rafr565372r609bb69r13";
        public static string rcc3ccbe96ea90aa8f00e47d08bbr703() => "rc1a7fd1932b7r0bb9743888438b8d6r";
        public static string ac345d695d5ca5f03f0309ca7d3d1be2() => "r7r5bce05307e660r0re800r0edc92a2";
        public static string r1ffrb4632f16arba8b82f7c73br0e8e() => "fde486c97ec3e64998fb5903cbd6d731";
        public static string rd7048ar61fba1ee81acd10rb3cef451() => "rf301cdf03cf4083eee8445fc52c519a";
        public static string rr1r68d0eba92cea8frf337a98abccr8() => "d0e63cccd9ea9f6415acfa7edea4e607";
        public static string r13db37050a163e570a37f075419c75e() => "f55537620553f8ec9af634148bff55a4";
        public static string ed6bf63ccefe089c3a6ea6edb5e24bd6() => "r7390c872ed4rccce278111ce291cr12";
        public static string r26r763b62brc9b10ee3ara1crr0d923() => "e12d115f11c2dd873e8def913be32931";
        public static string r3de094691cfda3dcbac8f32b9ebfe41() => "r4f89deb1r71821b76e3r2862318r1bf";
        public static string f1d1bdbb7624436c2ca7454c348725f6() => "f8db2acc5b4089889991b40995da5ee4";
        public static string accc7b242a0697af6c90f9daee06eb73() => "r5bc7735ce2724baedaa432f3b704r45";
        public static string r829330594b58be025rdcae6632f400r() => "re61b8df226d42br19f2r3c5d74r964r";
        public static string d48b40ef04e591a6f7c803cbf722eb44() => "a6ecfa4365dd94f11b92b46f02edd232";
        public static string bacc63fcd6755621f2250ee11a416f7d() => "rfb9f752bb9eec35c3d95ecfb24852ae";
        public static string rr8d2c5417d18e5b838537f3rac8r550() => "r364f7df758e457e7ae4e62b318bb5cb";
        public static string re43cr9072176c221e2bd65741dre7f9() => "r77bb975d19r1556216bed4a0f4ae7ar";
        public static string rf54e52c30dbc3ded8981945924ab147() => "rdf9r4bfb052e779ec8a1ed44515a4dd";
        public static string r72bcfb2abr947dc6f192a6cf9146d1b() => "ea3b4e98058c4384d3a2946b830b8822";
        public static string e47623be1c74936d42f693a6de314013() => "rf5b9f9ab57ddb77c6d607aeerebfd85";
        public static string ra61r907d56107df00r5r52a392ff732() => "rf484588b9rad9b194e5b79fr472e99e";
        public static string a356d34cad54094f0e9e40c74b942f13() => "f204370208149879f661178ab753aed0";
        public static string ba47c51ea33001116b17a1b26a4e21cd() => "r3834r0684bca9790de0003b047de348";
        public static string r819ae9dbbf87e98ffeacc457fr257f4() => "r2d8d0cd9dc60rbe88b1cc42b6197b00";
        public static string b4c4735ecb4693c16bbfe822c062eb01() => "r3c337ad7eeece6dfaf8r35faf394867";
        public static string ra8398erfrbedrd6f4888dar21b34efa() => "c53609463212ed4200adf83c8185e18b";
        public static string r48be5f0ef9bd86e78br2bbf2e466b8d() => "a5cfe8ad086cc53befe6c1ae901b8061";
        public static string rffabb73e1a7cf3f6c57bd6e440ce196() => "fddf83f27d877fbbf6df73c80ea74e51";
        public static string c2cd71f3fbde97d12f328ec0ade82212() => "re9994ec80refee4c3c0bef55607a049";
        public static string rd71r46c28frfdcrr608e946f6f8cbf3() => "bcc201f1fab85cbe807773f366f9fd02";
        public static string rd5f29barbed01a1d3rc20c5be59ae07() => "dc4a2d720710503c1e4ab63010f8414a";
        public static string rf896af8rbae19r8121818adcar9r189() => "c58832a33e90faa0d4b301fcbbf4cde2";
        public static string rb7780620re60f33r0a69fr648ff7edr() => "da89fe167d8bd4bb4a93d4462b2cdcf4";
        public static string rebdec5fcc308a0d849r3bb33c5a5f85() => "a154a70219eb16d95cc1d2650d08f7c2";
        public static string fe03d030b2781e3cfdb14a2d25cf6386() => "re72768acdarc6dr782fe3r75bcare12";
        public static string ra68ddf8fra1faf87230rr0c16rf1b53() => "f62f6bc189e831f2e776d7d635703636";
        public static string a9747289c89d24f4eab647a9f114f7fb() => "f6a140a8ec596ebbb3d20362d4decc5a";
        public static string rf56f8d8e0c3823d907aebfr8ac898e2() => "db71e55458ce6ed8a5382632037d424b";
        public static string r0a4c2648557ff1d4ecd8d5bc172af31() => "aa303231483196ce04aad55cfba9bfbf";
        /// <summary>
        /// Like the methods above, each of these returns a constant literal that is compiled into
        /// the class, and none of them depends on the session's properties or on Cfg.
        /// </summary>
        public static string n5a94cfc3fa101nbb670e8069d49fa46() => "nf040n97c94c4d9nc5n5cn31b257bc15";
        public static string n48eae2fe22faeaa5cb6782n9a8462n8() => "nce91c92451409f4n0baf2fa0dae940e";
        public static string f4a1fcccbcf473054ebf9d7f8919e541() => "n1817f1adcaadednbf2f5843020ed781";
        public static string bcfa5b7499ab180fb587d49259957f07() => "n106823c2eb3ed4d5326a6c44c626b8c";
        public static string n62ee0d2dfb56f5dcb60439nd47420db() => "nd8df767e8cn4abad7fd3db5d7615a5c";
        public static string c96c2dd59ca7edf88a29dd42415096f2() => "n0930330536dd14n224f2bf7cdfd1425";
        /// <summary>
        /// This is the last of the constant-returning static methods, and it behaves the same as
        /// the rest, returning the same fixed string on every call.
        /// </summary>
        public static string n2bbf77905bf8fde6c61cn76f4c66d81() => "ae9941c34c466409b7660a5a1691b9c9";
    }
}
