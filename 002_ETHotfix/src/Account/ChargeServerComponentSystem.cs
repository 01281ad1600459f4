using System;
using System.Collections.Generic;

namespace ETHotfix
{
    public static class ChargeServerComponentSystem
    {
        private const string REBATE = "rebate:";

        /// <summary>
        /// The keys of a store's notification that hold the game's bill number and the store's
        /// order id. A store not listed is read by the bill's own keys (billNo, orderId), as the
        /// fake store sends them.
        /// </summary>
        private static readonly Dictionary<string, (string Bill, string Order)> s_StoreKeys = new Dictionary<string, (string, string)>
        {
            { "qqquick", ("game_order", "order_no") },
        };

        public static async ETTask Init(this ChargeServerComponent self)
        {
            Log.Event($"charge server: bills in Mongo ({nameof(ChargeBill)}), store callbacks relayed to {GetAddress()}");
            await ETTask.CompletedTask;
        }

        /// <summary>
        /// 5004: the game server of dist is ready (App_Ready's last Game steps). The charge server
        /// only notes it: the first commit shows nothing more of this message.
        /// </summary>
        public static async ETTask ServerReady(this ChargeServerComponent self, int dist)
        {
            Log.Info($"charge server: the game server of dist {dist} is ready");
            await ETTask.CompletedTask;
        }

        /// <summary>
        /// 5001: a game server registers a bill (its own keys: uid, dist, product…; a theme purchase
        /// also theme and goods, its goods number, which 7005 hands back to the game). It gets its
        /// number (billNo) and is kept as registered; the answer holds billNo and extend, this
        /// server's inner address encrypted, for the order that goes to the store. The store's
        /// callback brings extend back to the Login role, which relays the payment here (5003).
        /// </summary>
        public static async ETTask<DData> CMD_G2C_REGISTER_BILL(this ChargeServerComponent self, DData args)
        {
            string address = GetAddress();
            if (address == null)
                return ResponseUtil.CommonError(ErrType.Data_Error);
            DData bill = args.Clone();
            string billNo = IdGenerater.GenerateId().ToString();
            bill.Set("billNo", billNo);
            bill.Set("state", ChargeServerComponent.STATE_REGISTERED);
            bill.Set("time", DateMgr.Game.Now);
            await SaveBill(bill);
            return new DData("billNo", billNo, "extend", Security.Encrypt64(address));
        }

        /// <summary>
        /// 5002: the bill of billNo as kept; Data_Error when there is none.
        /// </summary>
        public static async ETTask<DData> CMD_G2C_QUERY_BILL(this ChargeServerComponent self, DData args)
        {
            return await LoadBill(args.QueryString("billNo")) ?? ResponseUtil.CommonError(ErrType.Data_Error);
        }

        /// <summary>
        /// 5003: the Login role relays a store's paid notification {store, data}. The registered
        /// bill it names becomes charged (with the store, its order id and the notification) and
        /// its game server is told (7005); the answer's result is the text the store gets back.
        /// A bill charged before answers the same without a second notice; an unknown bill, or one
        /// being changed, gets Data_Error (the Login role answers the store its failure text).
        /// </summary>
        public static async ETTask<DData> CMD_P2C_NOTIFY_CHARGED(this ChargeServerComponent self, DData args)
        {
            string store = args.QueryString("store") ?? "";
            DData data = args.QueryData("data");
            if (data == null)
                return ResponseUtil.CommonError(ErrType.Data_Error);
            (string billKey, string orderKey) = s_StoreKeys.TryGetValue(store, out var keys) ? keys : ("billNo", "orderId");
            bool charged = false;
            DData bill = await self.ChangeBill(data.QueryString(billKey), ChargeServerComponent.STATE_CHARGED, b =>
            {
                charged = true;
                b.Set("store", store);
                b.Set("orderId", data.QueryString(orderKey));
                b.Set("notify", data);
            }, ChargeServerComponent.STATE_REGISTERED);
            if (bill == null || bill.QueryInt("state") == ChargeServerComponent.STATE_REGISTERED)
                return ResponseUtil.CommonError(ErrType.Data_Error);
            if (charged)
                NotifyGame(bill).Forget();
            return new DData("result", "success");
        }

        /// <summary>
        /// 5005: the role uid of the account applies for the account's rebate (its RebateConfig
        /// row): given once, the answer holds the row's id; Data_Error for an account without a
        /// row or given it before.
        /// </summary>
        public static async ETTask<DData> CMD_G2C_APPLY_REBATE(this ChargeServerComponent self, DData args)
        {
            string account = args.QueryString("account");
            RebateConfig config = string.IsNullOrEmpty(account) ? null : RebateConfigCategory.Instance?.GetConfig(account);
            if (config == null || !self.Changing.Add(REBATE + account))
                return ResponseUtil.CommonError(ErrType.Data_Error);
            try
            {
                List<RebateApplied> applied = await Mongo.Admin.FindManyAsync(Mongo.Filter<RebateApplied>().Eq(r => r.Account, account));
                if (applied.Count > 0)
                    return ResponseUtil.CommonError(ErrType.Data_Error);
                RebateApplied rebate = new RebateApplied { Account = account, Id = config.Id, Uid = args.QueryLong("uid"), Time = DateMgr.Game.Now };
                await Mongo.Admin.ReplaceAsync(r => r.Account == account, rebate, true);
                return new DData("id", config.Id);
            }
            finally
            {
                self.Changing.Remove(REBATE + account);
            }
        }

        /// <summary>
        /// 5006: the game server gave the purchase of a charged bill: it is consumed.
        /// </summary>
        public static async ETTask<DData> CMD_G2C_NOTIFY_CONSUME(this ChargeServerComponent self, DData args)
        {
            return Reply(await self.ChangeBill(args.QueryString("billNo"), ChargeServerComponent.STATE_CONSUMED, null,
                ChargeServerComponent.STATE_CHARGED), ChargeServerComponent.STATE_CONSUMED);
        }

        /// <summary>
        /// 5007: a charged or consumed bill was refunded.
        /// </summary>
        public static async ETTask<DData> CMD_G2C_NOTIFY_REFUND(this ChargeServerComponent self, DData args)
        {
            return Reply(await self.ChangeBill(args.QueryString("billNo"), ChargeServerComponent.STATE_REFUNDED, null,
                ChargeServerComponent.STATE_CHARGED, ChargeServerComponent.STATE_CONSUMED), ChargeServerComponent.STATE_REFUNDED);
        }

        /// <summary>
        /// 5008: a refunded bill was paid back.
        /// </summary>
        public static async ETTask<DData> CMD_G2C_NOTIFY_REPAY(this ChargeServerComponent self, DData args)
        {
            return Reply(await self.ChangeBill(args.QueryString("billNo"), ChargeServerComponent.STATE_REPAID, null,
                ChargeServerComponent.STATE_REFUNDED), ChargeServerComponent.STATE_REPAID);
        }

        /// <summary>
        /// The bill when it is in the state (so a repeated notice passes too), else Data_Error.
        /// </summary>
        private static DData Reply(DData bill, int state)
        {
            return bill != null && bill.QueryInt("state") == state ? bill : ResponseUtil.CommonError(ErrType.Data_Error);
        }

        /// <summary>
        /// Moves the bill from one of the states in from to state (with set's changes) and saves
        /// it. The bill as it is afterwards (unchanged when it was in none of them), or null when
        /// there is none or another change of it is running.
        /// </summary>
        private static async ETTask<DData> ChangeBill(this ChargeServerComponent self, string billNo, int state, Action<DData> set, params int[] from)
        {
            if (string.IsNullOrEmpty(billNo) || !self.Changing.Add(billNo))
                return null;
            try
            {
                DData bill = await LoadBill(billNo);
                if (bill == null || Array.IndexOf(from, bill.QueryInt("state")) < 0)
                    return bill;
                bill.Set("state", state);
                set?.Invoke(bill);
                await SaveBill(bill);
                return bill;
            }
            finally
            {
                self.Changing.Remove(billNo);
            }
        }

        private static async ETTask<DData> LoadBill(string billNo)
        {
            if (string.IsNullOrEmpty(billNo))
                return null;
            List<ChargeBill> bills = await Mongo.Admin.FindManyAsync(Mongo.Filter<ChargeBill>().Eq(b => b.BillNo, billNo));
            return bills.Count == 0 ? null : DData.RestoreJson(bills[0].Data);
        }

        private static ETTask SaveBill(DData bill)
        {
            string billNo = bill.QueryString("billNo");
            return Mongo.Admin.ReplaceAsync(b => b.BillNo == billNo, new ChargeBill { BillNo = billNo, Data = bill.ToJson() }, true);
        }

        /// <summary>
        /// Tells the game server of the bill's dist that it is charged (7005 with the bill).
        /// </summary>
        private static async ETVoid NotifyGame(DData bill)
        {
            int dist = bill.QueryInt("dist");
            foreach (ServerConfig server in App.Config.Servers)
            {
                if (!server.AppType.Is(AppType.Game) || server.DistId != dist || server.InnerEndPoint == null)
                    continue;
                DData reply = await InnerCommand.Send(server.InnerEndPoint, IMSGID.CMD_C2G_NOTIFY_CHARGED, bill);
                if (!ErrType.IsSuccess(reply))
                    Log.Warning($"bill {bill.QueryString("billNo")}: game server {server} did not take the charge notice: {reply}");
                return;
            }
            Log.Warning($"bill {bill.QueryString("billNo")}: no game server of dist {dist} to tell");
        }

        /// <summary>
        /// The inner address of this process's ChargeServer entry in the cluster settings.
        /// </summary>
        private static string GetAddress()
        {
            foreach (ServerConfig server in App.Config.GetOwn())
                if (server.AppType.Is(AppType.ChargeServer) && !string.IsNullOrEmpty(server.InnerAddress))
                    return server.InnerAddress;
            return null;
        }
    }
}
