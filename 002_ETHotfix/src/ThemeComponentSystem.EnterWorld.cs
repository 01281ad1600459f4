/*
 * Runs when a role enters the world. ThemeComponent handles the role first. Then, for a connected
 * player only, the role's themes are walked twice. In the first pass, every open new-spring sign
 * theme gets a sign call. In the second pass, open god-fall themes join the player to the area
 * when the config unlocks it and the player has not joined yet. Open camp-war themes unlock the
 * legion-camp function when the config allows it. That unlock is awaited, so the themes are
 * handled one at a time.
 */
using System;
using MongoDB.Bson.Serialization.Attributes;
using Newtonsoft.Json;
using ETModel;

namespace ETHotfix
{
    [AsyncEvent]
    public class EnterWorld_Theme : AAsyncEvent<AsyncEvent.EnterWorld>
    {
        protected override async ETTask Run(AsyncEvent.EnterWorld arg)
        {
            SingleComponent<ThemeComponent>.Instance.OnEnterWorld(arg.Role);

            // The null-conditional chain means a missing role or player skips the loops instead of
            // throwing.
            if(arg.Role?.Player?.IsConnected == true)
            {
                foreach (var theme in arg.Role.Themes.Values)
                {
                    if (theme is ThemeNewSpringSign springTheme && springTheme.IsOpening())
                    {
                        springTheme.OnSign();
                    }
                }
            }

            if (arg.Role?.Player?.IsConnected == true)
            {
                foreach (var theme in arg.Role.Themes.Values)
                {
                    //历练系统重生
                    if (theme is ThemeGodFall godfallTheme && godfallTheme.IsOpening())
                    {
                        ThemesConfig themeConfig = godfallTheme.GetConfig();
                        if (themeConfig.IsUnlock(godfallTheme.Domain))
                        {
                            // Joining only when not already joined keeps repeated logins from
                            // joining the area twice.
                            if (godfallTheme.Domain.GodFallInfo.IsJoin()==false)
                            {
                                godfallTheme.Domain.Player.JoinAreaGodFall();
                            }
                        }
                    }

                    if (theme is ThemeCampWar campWarTheme && campWarTheme.IsOpening())
                    {
                        const int openFuncId = (int)FuncTypeEnum.Legion_Camp;

                        // When the function is already unlocked, the config check and unlock are
                        // skipped.
                        if (!campWarTheme.Domain.IsUnlock(openFuncId))
                        {
                            ThemesConfig themeConfig = campWarTheme.GetConfig();
                            if (themeConfig.IsUnlock(campWarTheme.Domain))
                            {
                                await campWarTheme.Domain.Player.DoUnlock(openFuncId, false);
                            }
                        }
                    }
                }
            }
            await ETTask.CompletedTask;
        }
    }
}
