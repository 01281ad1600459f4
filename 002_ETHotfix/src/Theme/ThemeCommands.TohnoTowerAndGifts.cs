/*
 * Nineteen handlers bind client messages 15032 through 15050 to ThemeComponent methods of the same
 * name. They span assign reads, display battles, persent select and draw, the tohnotower battle
 * requests, red packets, boss rise, group and boost selection, custom gifts, spring exchange and
 * fireworks draws. Each GetMsgID returns one fixed number, and each ProcessCommand forwards the
 * role and argument bag to the shared singleton and returns its ETTask directly. No handler here
 * checks input, holds fields or wraps a result, so every rule about order, limits or rewards sits
 * in the component methods.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 客户端命令 15032：ThemeComponentSystem.CMD_THEME_ASSIGN_GET。
    /// </summary>
    public class CMD_THEME_ASSIGN_GET : RoleCommand
    {
        /// <summary>
        /// 15032 follows the 15031 of CMD_THEME_ASSIGN_SET, so the assign set and get pair sit at
        /// adjacent numbers in different files.
        /// </summary>
        public override ushort GetMsgID() { return 15032; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Get forwards the same role and args as set; reading back what was set is left to the
            // component.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_ASSIGN_GET(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15033：ThemeComponentSystem.CMD_THEME_DISPLAY_BATTLE。
    /// </summary>
    public class CMD_THEME_DISPLAY_BATTLE : RoleCommand
    {
        public override ushort GetMsgID() { return 15033; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // The display battle handler keeps no state; whatever the component's ETTask yields is
            // the response.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_DISPLAY_BATTLE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15034：ThemeComponentSystem.CMD_THEME_PERSENT_SELECT。
    /// </summary>
    public class CMD_THEME_PERSENT_SELECT : RoleCommand
    {
        public override ushort GetMsgID() { return 15034; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_PERSENT_SELECT(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15035：ThemeComponentSystem.CMD_THEME_PERSENT_DRAW。
    /// </summary>
    public class CMD_THEME_PERSENT_DRAW : RoleCommand
    {
        public override ushort GetMsgID() { return 15035; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Select (15034) and draw (15035) are separate messages, and no check here ties a draw
            // to an earlier selection.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_PERSENT_DRAW(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15036：ThemeComponentSystem.CMD_THEME_TOHNOTOWER_BATTLE。
    /// </summary>
    public class CMD_THEME_TOHNOTOWER_BATTLE : RoleCommand
    {
        public override ushort GetMsgID() { return 15036; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // The four TOHNOTOWER handlers, 15036 to 15039, each forward to a component method of
            // the same name, including the JUPM spelling.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_TOHNOTOWER_BATTLE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15037：ThemeComponentSystem.CMD_THEME_TOHNOTOWER_BATTLE_OVER。
    /// </summary>
    public class CMD_THEME_TOHNOTOWER_BATTLE_OVER : RoleCommand
    {
        public override ushort GetMsgID() { return 15037; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Battle and battle-over are independent requests; nothing here ensures a battle was
            // started before the over message arrives.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_TOHNOTOWER_BATTLE_OVER(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15038：ThemeComponentSystem.CMD_THEME_TOHNOTOWER_BATTLE_JUPM。
    /// </summary>
    public class CMD_THEME_TOHNOTOWER_BATTLE_JUPM : RoleCommand
    {
        public override ushort GetMsgID() { return 15038; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // CMD_THEME_TOHNOTOWER_BATTLE_JUPM must match the component member exactly, spelling
            // included, for this call to compile.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_TOHNOTOWER_BATTLE_JUPM(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15039：ThemeComponentSystem.CMD_THEME_TOHNOTOWER_WIPE。
    /// </summary>
    public class CMD_THEME_TOHNOTOWER_WIPE : RoleCommand
    {
        public override ushort GetMsgID() { return 15039; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Wipe forwards the request without checks of its own; any such conditions belong to
            // the component.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_TOHNOTOWER_WIPE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15040：ThemeComponentSystem.CMD_THEME_RED_PACKET_SEND。
    /// </summary>
    public class CMD_THEME_RED_PACKET_SEND : RoleCommand
    {
        public override ushort GetMsgID() { return 15040; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Send and reward for red packets are separate messages, 15040 and 15041, and each has
            // its own component method.
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_RED_PACKET_SEND(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15041：ThemeComponentSystem.CMD_THEME_RED_PACKET_REWARD。
    /// </summary>
    public class CMD_THEME_RED_PACKET_REWARD : RoleCommand
    {
        public override ushort GetMsgID() { return 15041; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_THEME_RED_PACKET_REWARD(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15042：ThemeComponentSystem.CMD_BOSS_RISE_PLAY。
    /// </summary>
    public class CMD_BOSS_RISE_PLAY : RoleCommand
    {
        public override ushort GetMsgID() { return 15042; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Boss rise play and balance game (15043) are distinct requests, and the handlers
            // enforce no order between them.
            return SingleComponent<ThemeComponent>.Instance.CMD_BOSS_RISE_PLAY(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15043：ThemeComponentSystem.CMD_BOSS_RISE_BALANCE_GAME。
    /// </summary>
    public class CMD_BOSS_RISE_BALANCE_GAME : RoleCommand
    {
        public override ushort GetMsgID() { return 15043; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_BOSS_RISE_BALANCE_GAME(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15044：ThemeComponentSystem.CMD_CHAIN_GROUP_SELECT。
    /// </summary>
    public class CMD_CHAIN_GROUP_SELECT : RoleCommand
    {
        public override ushort GetMsgID() { return 15044; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // The chain group and hero boost selections each forward the role and args unchanged
            // to separate component methods.
            return SingleComponent<ThemeComponent>.Instance.CMD_CHAIN_GROUP_SELECT(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15045：ThemeComponentSystem.CMD_HERO_BOOST_SELECT。
    /// </summary>
    public class CMD_HERO_BOOST_SELECT : RoleCommand
    {
        public override ushort GetMsgID() { return 15045; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_HERO_BOOST_SELECT(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15046：ThemeComponentSystem.CMD_REDPACKETRAIN_REWARD。
    /// </summary>
    public class CMD_REDPACKETRAIN_REWARD : RoleCommand
    {
        public override ushort GetMsgID() { return 15046; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // CMD_REDPACKETRAIN_REWARD is a different message and method from
            // CMD_THEME_RED_PACKET_REWARD at 15041.
            return SingleComponent<ThemeComponent>.Instance.CMD_REDPACKETRAIN_REWARD(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15047：ThemeComponentSystem.CMD_CUSTOMGIFT_SET。
    /// </summary>
    public class CMD_CUSTOMGIFT_SET : RoleCommand
    {
        public override ushort GetMsgID() { return 15047; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Custom gift setting writes nothing here; any change to role data is made inside the
            // component.
            return SingleComponent<ThemeComponent>.Instance.CMD_CUSTOMGIFT_SET(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15048：ThemeComponentSystem.CMD_SPRING_EXCHANGE。
    /// </summary>
    public class CMD_SPRING_EXCHANGE : RoleCommand
    {
        public override ushort GetMsgID() { return 15048; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Spring exchange and exchange buy (15049) are separate messages handled by separate
            // component methods.
            return SingleComponent<ThemeComponent>.Instance.CMD_SPRING_EXCHANGE(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15049：ThemeComponentSystem.CMD_SPRING_EXCHANGE_BUY。
    /// </summary>
    public class CMD_SPRING_EXCHANGE_BUY : RoleCommand
    {
        public override ushort GetMsgID() { return 15049; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            return SingleComponent<ThemeComponent>.Instance.CMD_SPRING_EXCHANGE_BUY(role, args);
        }
    }

    /// <summary>
    /// 客户端命令 15050：ThemeComponentSystem.CMD_FIREWORKS_DRAW。
    /// </summary>
    public class CMD_FIREWORKS_DRAW : RoleCommand
    {
        /// <summary>
        /// 15050 is the highest ID in this file; the handlers shown resume at 15091 with the
        /// mid-autumn buy handler.
        /// </summary>
        public override ushort GetMsgID() { return 15050; }

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // Like every handler in this file, fireworks draw returns the component's ETTask
            // directly, with no FromResult wrapping.
            return SingleComponent<ThemeComponent>.Instance.CMD_FIREWORKS_DRAW(role, args);
        }
    }
}
