using System.Text.RegularExpressions;
using data;
using UnityEngine;
using Xunit;
using static QuadeNo.Tests.TestSetup;

namespace QuadeNo.Tests
{
    /// <summary>
    /// Jobs of the shops, raffles, mail, friends and profile, each driven from the main menu through
    /// the Player and the server stand-in, read from what `screen` shows.
    /// </summary>
    [Collection("Engine")]
    public class SocialJobTests
    {
        public SocialJobTests()
        {
            UseShippedFiles();
        }

        static string Gold()
        {
            return "hud/gold  label \"" + HeroData.Instance.GetRoleGold() + "\"";
        }

        /// <summary>
        /// From the profile, buying energy asks the 20 gold of its first row for 10 points and
        /// names the 40 of the next; the buy pays it, adds the points and says so; the next buy of
        /// the day is priced at 40, and from the third on at 60. Once the gold is short of the
        /// price, the buy sends nothing and the recharge prompt offers the first-recharge gift of
        /// constant 2100, whose button opens the recharge panel.
        /// </summary>
        [Fact]
        public void FastBuyOfEnergyRaisesThePriceUntilTheRechargePrompt()
        {
            using (StartAtMainMenu())
            {
                const string Points = "10\u200B points of \u200Benergy";
                uint gold = HeroData.Instance.GetRoleGold();
                uint energy = HeroData.Instance.GetTimedRoleVarInRolePropertiesTransfer(ERoleTimedRecoverVars.RV_TIMED_AuthenticAir).m_Current;
                Click("hud/role");
                RunUntil(s => s.Contains("031GeRenShuXing_01ShuXing(Clone)/action  label"));
                Click("addAuthenticAir");
                string screen = RunUntil(s => s.Contains("052KuaiJieGouMai(Clone)/desc"));
                Assert.Equal("Spend 20 gold for " + Points + "?", Label(screen, "052KuaiJieGouMai(Clone)/desc"));
                Assert.Equal("Next buy: 40 gold for " + Points, Label(screen, "052KuaiJieGouMai(Clone)/times"));

                Click("052KuaiJieGouMai(Clone)/buyBtn");
                RunUntil(s => s.Contains("label \"Got 10 energy.\""));
                Assert.Equal(gold - 20, HeroData.Instance.GetRoleGold());
                Assert.Equal(energy + 10, HeroData.Instance.GetTimedRoleVarInRolePropertiesTransfer(ERoleTimedRecoverVars.RV_TIMED_AuthenticAir).m_Current);
                RunUntil(s => s.Contains(Gold()) && !s.Contains("052KuaiJieGouMai(Clone)/desc"));

                Click("addAuthenticAir");
                screen = RunUntil(s => s.Contains("052KuaiJieGouMai(Clone)/desc"));
                Assert.Equal("Spend 40 gold for " + Points + "?", Label(screen, "052KuaiJieGouMai(Clone)/desc"));

                // Bought on at the price asked while the gold lasts.
                for (uint price = 40; price <= HeroData.Instance.GetRoleGold(); price = uint.Parse(Regex.Match(Label(screen, "052KuaiJieGouMai(Clone)/desc"), @"\d+").Value))
                {
                    gold = HeroData.Instance.GetRoleGold();
                    Click("052KuaiJieGouMai(Clone)/buyBtn");
                    RunUntil(s => HeroData.Instance.GetRoleGold() == gold - price && s.Contains(Gold()) && !s.Contains("052KuaiJieGouMai(Clone)/desc"));
                    Click("addAuthenticAir");
                    screen = RunUntil(s => s.Contains("052KuaiJieGouMai(Clone)/desc"));
                }
                Assert.Equal("Spend 60 gold for " + Points + "?", Label(screen, "052KuaiJieGouMai(Clone)/desc"));
                gold = HeroData.Instance.GetRoleGold();
                Click("052KuaiJieGouMai(Clone)/buyBtn");
                screen = RunUntil(s => s.Contains("057YuanBaoBuZu(Clone)/desc") && !s.Contains("052KuaiJieGouMai(Clone)"));
                Assert.Equal("First recharge", Label(screen, "057YuanBaoBuZu(Clone)/desc"));
                Assert.Equal("Treasure Box", Label(screen, "057YuanBaoBuZu(Clone)/items/item0/L01"));
                Assert.Equal("Gold", Label(screen, "057YuanBaoBuZu(Clone)/items/item1/L01"));
                Assert.Equal("60", Label(screen, "057YuanBaoBuZu(Clone)/items/item1/num"));
                Assert.DoesNotContain("057YuanBaoBuZu(Clone)/items/item2", screen);
                Assert.Equal(gold, HeroData.Instance.GetRoleGold());

                Click("057YuanBaoBuZu(Clone)/rechargeBtn");
                RunUntil(s => s.Contains("price  label \"6 yuan\"") && !s.Contains("057YuanBaoBuZu(Clone)"));
            }
        }

        /// <summary>
        /// The recharge panel lists the server's options; buying one gets a bill, hands it to
        /// the channel's payment, and the bill's status comes back unpaid: the error shows and no
        /// gold or VIP progress is added.
        /// </summary>
        [Fact]
        public void RechargeEndsUnpaid()
        {
            using (StartAtMainMenu())
            {
                uint gold = HeroData.Instance.GetRoleGold();
                Click("hud/chargeBtn");
                string screen = RunUntil(s => s.Contains("price  label \"6 yuan\""));
                Assert.Contains("043ChongZhi(Clone)/progress/label  label \"0/60\"", screen);
                string row = Regex.Match(screen, @"(043ChongZhi_Res_\d+)/name  label ""60 gold""").Groups[1].Value;
                Click(row + "/btn");
                RunUntil(s => s.Contains("errortext  label \"The payment was not made.\""));
                Assert.Equal(gold, HeroData.Instance.GetRoleGold());
                Assert.Equal(0u, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_TotalRecharge));
                Assert.Contains("043ChongZhi(Clone)/progress/label  label \"0/60\"", StandInHost.Command("screen"));
            }
        }

        /// <summary>
        /// The gamble board opens with its prizes; after the shuffle the day's first draw is
        /// free and shows the prize behind the card; the second and the third cost the gold shown
        /// before each. The board's three draws made, the change the client calls free costs
        /// nothing, and the panel opened again runs the wins in its ticker, each with its prize grade.
        /// </summary>
        [Fact]
        public void GambleDrawsFirstFreeThenForTheGoldShown()
        {
            using (StartAtMainMenu())
            {
                uint gold = HeroData.Instance.GetRoleGold();
                RunUntil(s => s.Contains("dynamic/gamble  button"));
                Click("dynamic/gamble");
                RunUntil(s => s.Contains("056DuBo(Clone)/washBtn/cost  label \"0\"") && s.Contains("Draws: 3/3"));
                Click("056DuBo(Clone)/washBtn");
                RunUntil(s => s.Contains("cards/card2  button\n"));
                Click("cards/card2");
                string screen = RunUntil(s => s.Contains("cards/card2/Info  label") && s.Contains("Draws: 2/3"));
                uint second = uint.Parse(Label(screen, "056DuBo(Clone)/washBtn/cost"));
                Assert.True(second > 0);
                Assert.Equal(gold, HeroData.Instance.GetRoleGold());

                Click("cards/card4");
                screen = RunUntil(s => s.Contains("cards/card4/Info  label") && s.Contains("Draws: 1/3"));
                Assert.Equal(gold - second, HeroData.Instance.GetRoleGold());
                Assert.Contains("056DuBo(Clone)/mygold  label \"" + (gold - second) + "\"", screen);
                uint third = uint.Parse(Label(screen, "056DuBo(Clone)/washBtn/cost"));

                Click("cards/card6");
                RunUntil(s => s.Contains("Draws: 0/3") && s.Contains("refresh/refreshText  label \"Free\""));
                Assert.Equal(gold - second - third, HeroData.Instance.GetRoleGold());
                Click("056DuBo(Clone)/change");
                RunUntil(s => s.Contains("washBtn/Child/Label  label \"Shuffle\""));
                Assert.Equal(gold - second - third, HeroData.Instance.GetRoleGold());

                Click("056DuBo(Clone)/closeBtn");
                Click("dynamic/gamble");
                screen = RunUntil(s => s.Contains("056DuBo(Clone)/msg/Msg  label"));
                Assert.Matches("^Hero won the (Grand|First|Second|Third|Small) prize: ", Label(screen, "056DuBo(Clone)/msg/Msg"));
            }
        }
        /// <summary>
        /// The mail list shows the waiting gift with its reward; claiming it puts the item in
        /// the bag and shows it, and the mail leaves the main menu and, the last one, closes.
        /// </summary>
        [Fact]
        public void MailGiftIsClaimedIntoTheBag()
        {
            using (StartAtMainMenu())
            {
                uint boxes = HeroData.Instance.GetItem(5003);
                RunUntil(s => s.Contains("dynamic/mail/Nom/Nom  label \"1\""));
                Click("dynamic/mail");
                string screen = RunUntil(s => s.Contains("/reward  label \"Reward: Treasure Box\u00d71\""));
                string row = RowOf(screen, "/explain  label \"Welcome\"", "037YouJian_Res");
                Click(row + "/getBtn");
                // The last mail claimed: its reward shows and the empty mail panel closes.
                RunUntil(s => s.Contains("060HuoDeDaoJu(Clone)/reward") && !s.Contains("037YouJian(Clone)") && !s.Contains("dynamic/mail  button"));
                Assert.Equal(new[] { "Treasure Box x1" }, ShownRewards());
                Assert.Equal(boxes + 1, HeroData.Instance.GetItem(5003));
            }
        }

        /// <summary>
        /// The friends panel lists the fan and the enemy the role has; locking the enemy turns
        /// its lock button into delete, and deleting takes it off the list.
        /// </summary>
        [Fact]
        public void FriendsPanelLocksThenDeletesAnEnemy()
        {
            using (StartAtMainMenu())
            {
                Click("lineDown/friend");
                RunUntil(s => s.Contains("041HaoYou(Clone)/tabs/friend  toggle on"));
                Click("041HaoYou(Clone)/tabs/fans");
                string screen = RunUntil(s => s.Contains("/name  label \"Rival A\""));
                Assert.Contains("/worth  label \"498\"", screen);
                Click("041HaoYou(Clone)/tabs/enemy");
                screen = RunUntil(s => s.Contains("/name  label \"Rival B\""));
                string row = RowOf(screen, "/name  label \"Rival B\"", "041HaoYou_EnemyRes");
                Assert.Contains(row + "/lock  button", screen);
                Assert.DoesNotContain(row + "/delete", screen);

                Click(row + "/lock");
                screen = RunUntil(s => s.Contains("041HaoYou_EnemyRes") && s.Contains("/delete  button"));
                Assert.DoesNotContain("/lock  button", screen);
                Assert.True(HeroData.Instance.GetEnemy(20002).locked);

                row = RowOf(screen, "/name  label \"Rival B\"", "041HaoYou_EnemyRes");
                Click(row + "/delete");
                RunUntil(s => !s.Contains("label \"Rival B\""));
                Assert.Null(HeroData.Instance.GetEnemy(20002));
            }
        }

        /// <summary>
        /// In the arena another player's squad shows its worth and its fighter at its place;
        /// the fighter opens its detail, level and meridians as the server keeps them. With the
        /// interaction switch off, a tap on that player on the town map finds no one to check;
        /// switched on in the settings, the tap offers the check button, which opens the player's
        /// profile from the server, at the squad's worth; following them from it makes them a friend.
        /// </summary>
        [Fact]
        public void AnotherPlayersFighterAndProfileAreShown()
        {
            using (StartAtMainMenu())
            {
                EnterNpc("rowRight/arena");
                string screen = RunUntil(s => Regex.IsMatch(s, @"015LunJian\(Clone\)/rankList/grid/\S+/name  label ""Rival A"""));
                string rival = RowOf(screen, "  label \"Rival A\"", "015LunJian(Clone)/rankList/grid/");
                string worth = Label(screen, rival + "/worth");

                Click(rival + "/detect");
                screen = RunUntil(s => s.Contains("015LunJianXinXi(Clone)/worth  label \"" + worth + "\""));
                Assert.Contains("015LunJianXinXi(Clone)/fighters/fighter1/Icon  sprite Texture02/02Itemsitem2003", screen);
                Assert.DoesNotContain("015LunJianXinXi(Clone)/fighters/fighter0", screen);
                Click("015LunJianXinXi(Clone)/fighters/fighter1");
                screen = RunUntil(s => s.Contains("005DiZi_Other(Clone)/name  label \"[054c88]Rival A\""));
                Assert.Contains("005DiZi_Other(Clone)/lv  label \"3\"", screen);
                Assert.Contains("005DiZi_Other(Clone)/tabs/prop  toggle on", screen);
                Click("005DiZi_Other(Clone)/tabs/jingmai");
                screen = RunUntil(s => s.Contains("005DiZi_JinMai_Other(Clone)/reached/level  label \"Lv.1\""));
                Assert.Contains("005DiZi_JinMai_Other(Clone)/reached/effect  label \"Max life+15\"", screen);
                Assert.Contains("005DiZi_JinMai_Other(Clone)/acupoints/acupoint0/Name  label \"Point 1\"", screen);
                Assert.Contains("005DiZi_JinMai_Other(Clone)/acupoints/acupoint1/Lock  sprite", screen);
                Click("005DiZi_Other(Clone)/closeBtn");
                RunUntil(s => !s.Contains("005DiZi_Other(Clone)") && !s.Contains("015LunJianXinXi(Clone)"));
                Click("015LunJian(Clone)/closeBtn");
                RunUntil(s => !s.Contains("015LunJian(Clone)"));

                // The town camera turns to follow the hero as the map comes in; a tap on the ground
                // walks the hero to its middle, near where the others stand.
                StandInHost.Wait(1);
                Click("MapModel");
                RunUntil(s => s.Contains("Map/Rival A/playerInfo/playerName"));
                StandInHost.Wait(3);
                Click("Map/Rival A");
                StandInHost.Wait(1);
                Assert.DoesNotContain("checkPlayerInfo  button", StandInHost.Command("screen"));

                Click("lineTop/system");
                RunUntil(s => s.Contains("010SheZhi(Clone)/set/jiaohu  toggle off"));
                Click("010SheZhi(Clone)/set/jiaohu");
                Click("010SheZhi(Clone)/btnClose");
                RunUntil(s => !s.Contains("010SheZhi(Clone)") && s.Contains("Map/Rival A/playerInfo/playerName"));
                Click("Map/Rival A");
                RunUntil(s => s.Contains("00MainMenu(Clone)/checkPlayerInfo  button"));
                Click("00MainMenu(Clone)/checkPlayerInfo");
                screen = RunUntil(s => s.Contains("053ChaKanTaRenXinXi(Clone)/name  label \"Rival A\""));
                Assert.Contains("053ChaKanTaRenXinXi(Clone)/ID  label \"ID:20001\"", screen);
                Assert.Contains("053ChaKanTaRenXinXi(Clone)/price  label \"" + worth + "\"", screen);
                Assert.Contains("053ChaKanTaRenXinXi(Clone)/friend/label  label \"Add friend\"", screen);

                Click("053ChaKanTaRenXinXi(Clone)/friend");
                RunUntil(s => HeroData.Instance.HasRespect(20001));
            }
        }
        /// <summary>
        /// The notice button lists the running activity and shows its page, whose line leads on
        /// to a panel.
        /// </summary>
        [Fact]
        public void ActivityNoticeShowsTheActivityPage()
        {
            using (StartAtMainMenu())
            {
                Click("lineTop/gonggao");
                string screen = RunUntil(s => s.Contains("/detail  label \"Stand-in activity\"") && s.Contains("/btnAnchor/btn  button"));
                Assert.Contains("065GengLuGongGao(Clone)/title  label \"Stand-in activity\"", screen);
                Assert.Contains("/checkBtn  toggle on", screen);
            }
        }

        /// <summary>
        /// The activity's line opens the ranking list: by fighting power (the worth, 1008 as the
        /// main menu shows it) the hero comes first before Rival C (599), by level the hero (level 1)
        /// comes fourth behind the three others.
        /// </summary>
        [Fact]
        public void RankingListRanksByTheChosenList()
        {
            using (StartAtMainMenu())
            {
                Click("lineTop/gonggao");
                string screen = RunUntil(s => s.Contains("/btnAnchor/btn  button"));
                Click(RowOf(screen, "/btnAnchor/btn  button", "065GengLuGongGao_Res02") + "/btn");
                screen = RunUntil(s => s.Contains("077PaiHangBang(Clone)/nowRanking  label \"My rank: 1\"") && s.Contains("layout0/03Name  label \"Rival A\""));
                string first = RowOf(screen, "/layout0/03Name  label \"Hero\"", "077PaiHangBang_Res");
                Assert.Contains(first + "/01PaiMing123/L02  label \"1\"", screen);
                Assert.Contains(first + "/06ZhanLi  label \"" + HeroData.Instance.GetFormation().GetPrice() + "\"", screen);
                Assert.Contains(RowOf(screen, "/layout0/03Name  label \"Rival C\"", "077PaiHangBang_Res") + "/01PaiMing123/L02  label \"2\"", screen);

                Click("077PaiHangBang(Clone)/tabs/level");
                screen = RunUntil(s => s.Contains("077PaiHangBang(Clone)/nowRanking  label \"My rank: 4\"") && s.Contains("layout1/03Name  label \"Hero\""));
                Assert.Contains(RowOf(screen, "/layout1/03Name  label \"Hero\"", "077PaiHangBang_Res") + "/02PaiMing/L01  label \"Rank 4\"", screen);
                Assert.Contains(RowOf(screen, "/layout1/03Name  label \"Rival C\"", "077PaiHangBang_Res") + "/01PaiMing123/L02  label \"1\"", screen);
            }
        }
        /// <summary>
        /// The profile shows the role's figures; a new text signature, once confirmed, is
        /// kept by the server and shown on the profile; the titles tab takes the page's place,
        /// listing the titles with the role's own marked, and the property tab brings it back.
        /// </summary>
        [Fact]
        public void ProfileSignatureIsChanged()
        {
            using (StartAtMainMenu())
            {
                Click("hud/role");
                string screen = RunUntil(s => s.Contains("031GeRenShuXing_01ShuXing(Clone)/signText  label \"No signature yet.\""));
                Assert.Contains("031GeRenShuXing_01ShuXing(Clone)/id  label \"ID: 10001\"", screen);
                Assert.Contains("031GeRenShuXing_01ShuXing(Clone)/gold  label \"" + HeroData.Instance.GetRoleGold() + "\"", screen);
                Click("031GeRenShuXing_01ShuXing(Clone)/signTextBtn");
                RunUntil(s => s.Contains("054LiuYan(Clone)/text/text  label \"Write a signature.\""));
                StandInHost.Command("type 054LiuYan(Clone)/text/newSign Hello all");
                Click("054LiuYan(Clone)/text/textBtn");
                RunUntil(s => s.Contains("008Modal(Clone)/content  label \"Change your signature to Hello all?\""));
                Click("008Modal(Clone)/rightBtn");
                RunUntil(s => s.Contains("031GeRenShuXing_01ShuXing(Clone)/signText  label \"Hello all\""));
                Assert.Equal("Hello all", HeroData.Instance.GetRoleStringVarsInRolePropertiesTransfer(ERoleStringVars.RV_STR_TextSignature));

                // The titles tab lists title.txt's titles by name, the role's current one marked.
                Click("031GeRenShuXin(Clone)/tabs/title");
                screen = RunUntil(s => !s.Contains("031GeRenShuXing_01ShuXing(Clone)") && s.Contains("/title2/name"));
                Assert.Contains("031GeRenShuXin(Clone)/tabs/title  toggle on", screen);
                Assert.Equal("031GeRenShuXing_02Title(Clone)", PersonalPropertyPanel.Instance.NowShowingControlGO.name);
                const string Titles = "031GeRenShuXing_02Title(Clone)/list/grid/";
                Assert.Equal("Newcomer", Label(screen, Titles + "title0/name"));
                Assert.Equal("Knight-errant", Label(screen, Titles + "title1/name"));
                Assert.Equal("Grand Master", Label(screen, Titles + "title2/name"));
                Assert.Contains(Titles + "title0/now  sprite", screen);
                Assert.DoesNotContain(Titles + "title1/now", screen);
                Assert.DoesNotContain(Titles + "title2/now", screen);
                Click("031GeRenShuXin(Clone)/tabs/property");
                RunUntil(s => s.Contains("031GeRenShuXing_01ShuXing(Clone)/signText  label \"Hello all\""));
            }
        }

        /// <summary>
        /// Renaming from the profile costs one of the role's two rename cards (consumption row
        /// 8); the new name shows on the profile and the main menu. With the cards used up, a
        /// rename is refused for the missing card, and nothing else is taken.
        /// </summary>
        [Fact]
        public void NicknameIsChangedForARenameCard()
        {
            using (StartAtMainMenu())
            {
                Click("hud/role");
                RunUntil(s => s.Contains("031GeRenShuXing_01ShuXing(Clone)/changeName  button"));
                foreach (string nick in new[] { "Newbie", "Second", "Third" })
                {
                    Click("031GeRenShuXing_01ShuXing(Clone)/changeName");
                    RunUntil(s => s.Contains("046XiuGaiNiCheng(Clone)/desc  label \"Change the name for 1 Rename Card? (" + HeroData.Instance.GetItem(5002) + ")\""));
                    StandInHost.Command("type 046XiuGaiNiCheng(Clone)/newNick " + nick);
                    Click("046XiuGaiNiCheng(Clone)/useBtn");
                    RunUntil(s => s.Contains("008Modal(Clone)/content  label \"Change your name to " + nick + "?\""));
                    Click("008Modal(Clone)/rightBtn");
                    if (nick == "Third")
                        break;
                    string screen = RunUntil(s => s.Contains("hud/name  label \"" + nick + "\""));
                    Assert.Contains("031GeRenShuXing_01ShuXing(Clone)/name  label \"" + nick + "\"", screen);
                    Click("046XiuGaiNiCheng(Clone)/closeBtn");
                    RunUntil(s => !s.Contains("046XiuGaiNiCheng(Clone)"));
                }
                RunUntil(s => s.Contains("034errorGO(Clone)/errortext  label \"Not enough Rename Card.\""));
                Assert.Equal("Second", HeroData.Instance.HeroName);
                Assert.Equal(0u, HeroData.Instance.GetItem(5002));
                Assert.Equal(1000u, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_Gold));
            }
        }

        /// <summary>
        /// The avatar panel shows the price of its consumption row (9: one Avatar Card); with
        /// none held, picking a photo is refused and the dialog leads to the store, which sells
        /// the card. Then the device's photo, picked, shows there; used, it is uploaded over HTTP
        /// and registered for the card, shows on the profile as waiting for review, and once the
        /// menu's status poll finds it passed, on the main menu.
        /// </summary>
        [Fact]
        public void AvatarPhotoIsPickedUploadedAndPassesReview()
        {
            using (StartAtMainMenu())
            {
                Click("hud/role");
                RunUntil(s => s.Contains("031GeRenShuXing_01ShuXing(Clone)/changeImage  button"));
                Click("031GeRenShuXing_01ShuXing(Clone)/changeImage");
                RunUntil(s => s.Contains("047XiuGaiTouXiang(Clone)/desc  label \"Change the icon for 1 Avatar Card? (0)\""));
                Click("047XiuGaiTouXiang(Clone)/selectBtn");
                RunUntil(s => s.Contains("008Modal(Clone)/content  label \"Not enough Avatar Card.\""));
                Click("008Modal(Clone)/rightBtn");
                string screen = RunUntil(s => s.Contains("/name  label \"[148805]Avatar Card\"") && !s.Contains("047XiuGaiTouXiang(Clone)"));
                string row = RowOf(screen, "/name  label \"[148805]Avatar Card\"");
                Click(row + "/buy");
                RunUntil(s => s.Contains("067GouMai(Clone)/cost  label \"20\""));
                Click("067GouMai(Clone)/ok");
                RunUntil(s => s.Contains("060HuoDeDaoJu(Clone)/closeBtn  button"));
                Click("060HuoDeDaoJu(Clone)/closeBtn");
                Click("022ShangCheng(Clone)/closeBtn");
                RunUntil(s => !s.Contains("022ShangCheng(Clone)") && s.Contains("031GeRenShuXing_01ShuXing(Clone)/gold  label \"980\""));

                Click("031GeRenShuXing_01ShuXing(Clone)/changeImage");
                RunUntil(s => s.Contains("047XiuGaiTouXiang(Clone)/desc  label \"Change the icon for 1 Avatar Card? (1)\""));
                Click("047XiuGaiTouXiang(Clone)/selectBtn");
                string photo = Utility.GetDataPath() + "icon_custom.png";
                RunUntil(s => s.Contains("047XiuGaiTouXiang(Clone)/image  sprite " + photo));
                Click("047XiuGaiTouXiang(Clone)/useBtn");
                RunUntil(s => s.Contains("031GeRenShuXing_01ShuXing(Clone)/image/iconChecking  sprite") && !s.Contains("047XiuGaiTouXiang(Clone)"));
                // The change takes the card, and no gold.
                RunUntil(s => HeroData.Instance.GetItem(5013) == 0);
                Assert.Equal(980u, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_Gold));
                string icon = HeroData.Instance.HeroNotCheckedIcon;
                Assert.False(string.IsNullOrEmpty(icon));
                Assert.False(System.IO.File.Exists(photo));

                screen = RunUntil(s => HeroData.Instance.HeroIcon == icon && !s.Contains("hud/icon  sprite Texture02/"));
                Assert.Equal(string.Empty, HeroData.Instance.HeroNotCheckedIcon);
                string shown = Regex.Match(screen, "031GeRenShuXing_01ShuXing\\(Clone\\)/image  sprite (\\S+)").Groups[1].Value;
                Assert.Contains("00MainMenu(Clone)/hud/icon  sprite " + shown + "\n", screen);
            }
        }

        /// <summary>
        /// The settings keep the music switch; a friend's invite code is redeemed once for
        /// its reward, after which the invite button is off. Logging out from the account tab
        /// ends, through the channel's logout, at the login screen; the start button signs in
        /// again and enters the game.
        /// </summary>
        [Fact]
        public void SettingsKeepMusicRedeemAnInviteCodeOnceAndLogOut()
        {
            using (StartAtMainMenu())
            {
                bool music = SystemConfigSave.Instance().IsMusicOn;
                Click("lineTop/system");
                RunUntil(s => s.Contains("010SheZhi(Clone)/set/ChkMusic  toggle " + (music ? "on" : "off")));
                Click("010SheZhi(Clone)/set/ChkMusic");
                Assert.Equal(!music, SystemConfigSave.Instance().IsMusicOn);
                Click("010SheZhi(Clone)/set/ChkMusic");
                Assert.Equal(music, SystemConfigSave.Instance().IsMusicOn);

                Click("010SheZhi(Clone)/tabs/account");
                RunUntil(s => s.Contains("010SheZhi(Clone)/account/invite  button\n"));
                Click("010SheZhi(Clone)/account/invite");
                RunUntil(s => s.Contains("010SheZhi_YaoQingMa(Clone)/exchange  button"));
                StandInHost.Command("type 010SheZhi_YaoQingMa(Clone)/code FRIEND7");
                Click("010SheZhi_YaoQingMa(Clone)/exchange");
                RunUntil(s => s.Contains("060HuoDeDaoJu_Res(Clone)/name  label \"[000000]Exp Pill[-]\""));
                Assert.Equal(1u, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_InviteRewardGot));

                Click("060HuoDeDaoJu(Clone)/closeBtn");
                // The settings' help opens over them; its close closes it, and theirs the settings.
                Click("010SheZhi(Clone)/tabs/set");
                RunUntil(s => s.Contains("010SheZhi(Clone)/set/btnHelp"));
                Click("010SheZhi(Clone)/set/btnHelp");
                RunUntil(s => s.Contains("048XiaoZhuShou_01BangZhu(Clone)/closeBtn"));
                Click("048XiaoZhuShou_01BangZhu(Clone)/closeBtn");
                RunUntil(s => !s.Contains("048XiaoZhuShou_01BangZhu(Clone)") && s.Contains("010SheZhi(Clone)/btnClose"));
                Click("010SheZhi(Clone)/btnClose");
                RunUntil(s => !s.Contains("010SheZhi(Clone)"));
                Click("lineTop/system");
                Click("010SheZhi(Clone)/tabs/account");
                RunUntil(s => s.Contains("010SheZhi(Clone)/account/invite  button (disabled)") && s.Contains("010SheZhi(Clone)/account/logOutBtn  button"));

                Click("010SheZhi(Clone)/account/logOutBtn");
                string screen = RunUntil(LoginShown);
                Assert.DoesNotContain("00MainMenu(Clone)", screen);
                Assert.DoesNotContain("Map/Hero", screen);

                Click("01LoginNew(Clone)/startBtn");
                RunUntil(s => s.Contains("00MainMenu(Clone)/hud/name  label \"Hero\"") && s.Contains("Map/Hero/playerInfo/playerName"));
            }
        }

        /// <summary>
        /// The account button opens the channel's user centre, a native dialog naming the
        /// signed-in user, which its button closes.
        /// </summary>
        [Fact]
        public void AccountButtonShowsTheChannelUserCentre()
        {
            using (StartAtMainMenu())
            {
                Click("lineTop/accountBtn");
                Assert.Contains("[dialog] UC user centre: Signed in: " + NativeInterface.GetDeviceUDID_Wrapper() + "  buttons: close\n", StandInHost.Command("screen"));
                Assert.Equal(string.Empty, StandInHost.Command("dialog close"));
                Assert.DoesNotContain("[dialog]", StandInHost.Command("screen"));
            }
        }

        /// <summary>
        /// A gift code gives its item once; the same code again is refused.
        /// </summary>
        [Fact]
        public void CdKeyGivesItsGiftOnce()
        {
            using (StartAtMainMenu())
            {
                uint boxes = HeroData.Instance.GetItem(5003);
                Click("lineTop/system");
                RunUntil(s => s.Contains("010SheZhi(Clone)/tabs/account"));
                Click("010SheZhi(Clone)/tabs/account");
                RunUntil(s => s.Contains("010SheZhi(Clone)/account/cdKey  button"));
                Click("010SheZhi(Clone)/account/cdKey");
                RunUntil(s => s.Contains("010SheZhi_Res02(Clone)/ok  button"));
                StandInHost.Command("type 010SheZhi_Res02(Clone)/key standin1");
                Click("010SheZhi_Res02(Clone)/ok");
                string screen = RunUntil(s => s.Contains("060HuoDeDaoJu_Res(Clone)/name  label \"[148805]Treasure Box[-]\""));
                Assert.DoesNotContain("010SheZhi_Res02(Clone)", screen);
                Assert.Equal(boxes + 1, HeroData.Instance.GetItem(5003));

                Click("060HuoDeDaoJu(Clone)/closeBtn");
                Click("010SheZhi(Clone)/account/cdKey");
                RunUntil(s => s.Contains("010SheZhi_Res02(Clone)/ok  button"));
                StandInHost.Command("type 010SheZhi_Res02(Clone)/key STANDIN1");
                Click("010SheZhi_Res02(Clone)/ok");
                RunUntil(s => s.Contains("errortext  label \"The limit is reached.\""));
                Assert.Equal(boxes + 1, HeroData.Instance.GetItem(5003));
            }
        }

        /// <summary>
        /// Feedback text goes to the feedback service over HTTP, which confirms it; the
        /// reply tab then lists it with the service's answer.
        /// </summary>
        [Fact]
        public void FeedbackIsSentAndListedWithItsReply()
        {
            using (StartAtMainMenu())
            {
                Click("lineTop/feedback");
                RunUntil(s => s.Contains("38Feedback(Clone)/feedback/send  button (disabled)"));
                StandInHost.Command("type 38Feedback(Clone)/feedback/content The map is too dark");
                RunUntil(s => s.Contains("38Feedback(Clone)/feedback/send  button\n"));
                Click("38Feedback(Clone)/feedback/send");
                RunUntil(s => s.Contains("008Modal(Clone)/content  label \"Sent!\""));
                Click("008Modal(Clone)/rightBtn");
                Click("38Feedback(Clone)/tabs/reply");
                string screen = RunUntil(s => s.Contains("/content  label \"The map is too dark\""));
                string row = RowOf(screen, "/content  label \"The map is too dark\"", "38Feedback_Res01");
                Assert.Contains(row + "/gmReply/gmcontent  label \"Thanks for your feedback.\"", screen);
            }
        }
        /// <summary>
        /// A role past level 1 (raised by an expert advice) gets the login raffle on its next
        /// entry; its one free flip shows and gives the card's prize at the count the card shows,
        /// then the other cards are turned and the panel can be closed.
        /// </summary>
        [Fact]
        public void LoginRaffleComesOnTheNextEntryAndFlipsOneCard()
        {
            using (RunningGame game = (RunningGame)StartAtMainMenu())
            {
                Assert.DoesNotContain("027ChouJiang(Clone)", StandInHost.Command("screen"));
                Click("rowRight/qiyu");
                string screen = RunUntil(s => s.Contains("/btn/name  label \"Expert advice\""));
                Click(Regex.Match(screen, @"(011QiYu\(Clone\)/list/grid/adventure \d+)/btn/name  label ""Expert advice""").Groups[1].Value + "/btn");
                RunUntil(s => s.Contains("btnTrans/normalBtn  button"));
                Click("btnTrans/normalBtn");
                RunUntil(s => HeroData.Instance.HeroLevel == 2);
                CSocket.Instance.Close(true);

                Enter(game.HttpPort);
                screen = RunUntil(s => s.Contains("027ChouJiang(Clone)/rewards/5  button") && s.Contains("027ChouJiang(Clone)/times/0/make"));
                Assert.DoesNotContain("027ChouJiang(Clone)/closeBtn", screen);
                // The first flip shows the first of the prizes the panel was sent, whichever card
                // is flipped, and gives it.
                PBTemplateItemLootAward prize = ((protocol.GCLoginRaffleInfoAck)typeof(LoginRafflePanel).GetField("mData", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .GetValue(LoginRafflePanel.Instance)).reward[0].template_awards[0];
                uint held = HeroData.Instance.GetItem(prize.template_id);
                Click("027ChouJiang(Clone)/rewards/2");
                screen = RunUntil(s => s.Contains("027ChouJiang(Clone)/closeBtn  button"));
                for (int i = 0; i < 6; i++)
                {
                    Assert.Matches("027ChouJiang\\(Clone\\)/rewards/" + i + "/Child/Name  label \"\\[[0-9a-f]{6}\\]\\w", screen);
                }
                Assert.Equal(ConfigInstance.Instance().GetItem(prize.template_id).m_ItemName,
                    Regex.Replace(Label(screen, "027ChouJiang(Clone)/rewards/2/Child/Name"), @"\[([0-9a-fA-F]{6}|-)\]", string.Empty));
                // An item card shows a count of 1, and the flip gives what it shows.
                Assert.Equal("1", Label(screen, "027ChouJiang(Clone)/rewards/2/Child/Num"));
                Assert.Equal(held + 1, HeroData.Instance.GetItem(prize.template_id));
                Assert.Equal(1u, HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.RV_DAILY_LoginRaffleNums));
            }
        }
    }
}
