/*
 * Binary-serializable role summaries, each tagged with its own number in the JsonBinary attribute,
 * that write and read their fields through BufferWriter and BufferReader. Every type writes
 * ActorId first as a fixed-width 64-bit value, and most other integers use variable-length
 * encoding. Serialize and Deserialize of a type must list the same fields in the same order, since
 * nothing in the stream names them; a field added to one side only shifts every read after it.
 * Guid fields are never written, and RoleFigureInfo rebuilds its Guid from ActorId after reading.
 */
namespace ETModel
{
    [JsonBinary(110)]
    public class RoleFigureInfo : AJsonBinary<RoleFigureInfo>
    {
        public long ActorId;
        public int Icon;
        public int Dist;
        public int Frame;
        public int Title;
        public long Power;
        public string Name;
        public int Payload;
        public string Guid;

        /// <summary>
        /// Reads in exactly the order Serialize writes: ActorId, Icon, Dist, Frame, Title, Power,
        /// Name, Payload.
        /// </summary>
        public override void Deserialize(BufferReader reader)
        {
            ActorId = reader.ReadInt64();
            Icon = reader.ReadVarLenInt32();
            Dist = reader.ReadVarLenInt32();
            Frame = reader.ReadVarLenInt32();
            Title = reader.ReadVarLenInt32();
            Power = reader.ReadVarLenInt64();
            Name = reader.ReadString();
            Payload = reader.ReadVarLenInt32();

            // Guid is not in the stream, so it is derived from the ActorId just read. Any Guid set
            // before serializing is replaced on the round trip.
            Guid = RadixHelper.UID(ActorId);
        }

        public override void Serialize(BufferWriter writer)
        {
            writer.WriteInt64(ActorId);
            writer.WriteVarLenInt32(Icon);
            writer.WriteVarLenInt32(Dist);
            writer.WriteVarLenInt32(Frame);
            writer.WriteVarLenInt32(Title);
            writer.WriteVarLenInt64(Power);
            writer.WriteString(Name);
            writer.WriteVarLenInt32(Payload);
        }

        /// <summary>
        /// Each Create overload fills whichever of Guid and ActorId is missing by converting the
        /// other one with RadixHelper.UID. Overloads given both values take them as they are, with
        /// no check that they agree.
        /// </summary>
        public static RoleFigureInfo Create(string guid)
        {
            return new RoleFigureInfo() { Guid = guid, ActorId = RadixHelper.UID(guid) };
        }

        public static RoleFigureInfo Create(long actorId)
        {
            return new RoleFigureInfo() { Guid = RadixHelper.UID(actorId), ActorId = actorId };
        }

        public static RoleFigureInfo Create(string guid, long actorId)
        {
            return new RoleFigureInfo() { Guid = guid, ActorId = actorId };
        }

        /// <summary>
        /// Uses the same derivation as above and also sets Payload; overloads without a payload
        /// leave it at 0.
        /// </summary>
        public static RoleFigureInfo Create(string guid, int payload)
        {
            return new RoleFigureInfo() { Guid = guid, ActorId = RadixHelper.UID(guid), Payload = payload };
        }

        public static RoleFigureInfo Create(long actorId, int payload)
        {
            return new RoleFigureInfo() { Guid = RadixHelper.UID(actorId), ActorId = actorId, Payload = payload };
        }

        public static RoleFigureInfo Create(string guid, long actorId, int payload)
        {
            return new RoleFigureInfo() { Guid = guid, ActorId = actorId, Payload = payload };
        }
    }


    /// <summary>
    /// Writes fewer fields, in the order ActorId, Model, Name. Guid is neither written nor read
    /// here.
    /// </summary>
    [JsonBinary(105)]
    public class RoleModelInfo : AJsonBinary<RoleModelInfo>
    {
        public long ActorId;
        public int Model;
        public string Name;
        public string Guid;
        public override void Deserialize(BufferReader reader)
        {
            ActorId = reader.ReadInt64();
            Model = reader.ReadVarLenInt32();
            Name = reader.ReadString();
        }

        public override void Serialize(BufferWriter writer)
        {
            writer.WriteInt64(ActorId);
            writer.WriteVarLenInt32(Model);
            writer.WriteString(Name);
        }
    }

    /// <summary>
    /// Writes ActorId, Icon, Frame, Dist, Power, Name, Time, Addition and IsSenior. Frame comes
    /// before Dist here, unlike in RoleFigureInfo, so the two layouts cannot be read as each other.
    /// </summary>
    [JsonBinary(109)]
    public class ZoneGodBlessRole : AJsonBinary<ZoneGodBlessRole>
    {
        public long ActorId;
        public int Icon;
        public int Frame;
        public int Dist;
        public long Power;
        public string Name;
        public long Time;
        
        public Fix64 Addition;
        public bool IsSenior;
        public string Guid;

        public override void Deserialize(BufferReader reader)
        {
            ActorId = reader.ReadInt64();
            Icon = reader.ReadVarLenInt32();
            Frame = reader.ReadVarLenInt32();
            Dist = reader.ReadVarLenInt32();
            Power = reader.ReadVarLenInt64();
            Name = reader.ReadString();
            Time = reader.ReadVarLenInt64();
            // Addition is a Fix64 carried with the fixed-width 64-bit read and write, not the
            // variable-length one.
            Addition = reader.ReadFixed64();
            IsSenior = reader.ReadBool();
        }

        public override void Serialize(BufferWriter writer)
        {
            writer.WriteInt64(ActorId);
            writer.WriteVarLenInt32(Icon);
            writer.WriteVarLenInt32(Frame);
            writer.WriteVarLenInt32(Dist);
            writer.WriteVarLenInt64(Power);
            writer.WriteString(Name);
            writer.WriteVarLenInt64(Time);
            writer.WriteFixed64(Addition);
            writer.WriteBool(IsSenior);
        }
    }

    /// <summary>
    /// Carries twelve fields, ending in three counters and the Requested flag, and each read
    /// mirrors a write one for one.
    /// </summary>
    [JsonBinary(108)]
    public class ZoneGodHostRole : AJsonBinary<ZoneGodHostRole>
    {
        public long ActorId;
        public int Rank;
        public int Icon;
        public int Frame;
        public int Dist;
        public long Power;
        public string Name;
        public int Auth;
        public int NormalNum;
        public int SeniorNum;
        public int RequestNum;
        public bool Requested;

        public override void Deserialize(BufferReader reader)
        {
            ActorId = reader.ReadInt64();
            Rank = reader.ReadVarLenInt32();
            Icon = reader.ReadVarLenInt32();
            Frame = reader.ReadVarLenInt32();
            Dist = reader.ReadVarLenInt32();
            Power = reader.ReadVarLenInt64();
            Name = reader.ReadString();
            Auth = reader.ReadVarLenInt32();
            NormalNum = reader.ReadVarLenInt32();
            SeniorNum = reader.ReadVarLenInt32();
            RequestNum = reader.ReadVarLenInt32();
            Requested = reader.ReadBool();
        }

        public override void Serialize(BufferWriter writer)
        {
            writer.WriteInt64(ActorId);
            writer.WriteVarLenInt32(Rank);
            writer.WriteVarLenInt32(Icon);
            writer.WriteVarLenInt32(Frame);
            writer.WriteVarLenInt32(Dist);
            writer.WriteVarLenInt64(Power);
            writer.WriteString(Name);
            writer.WriteVarLenInt32(Auth);
            writer.WriteVarLenInt32(NormalNum);
            writer.WriteVarLenInt32(SeniorNum);
            writer.WriteVarLenInt32(RequestNum);
            writer.WriteBool(Requested);
        }
    }

    /// <summary>
    /// Layout is ActorId, Rank, Dist, Icon, Title, Power, Name; Guid and IsRobot are not stored.
    /// </summary>
    [JsonBinary(107)]
    public class ZoneGodRole : AJsonBinary<ZoneGodRole>
    {
        public long ActorId;
        public int Rank;
        public int Dist;
        public int Icon;
        public int Title;
        public long Power;
        public string Name;

        public string Guid;

        /// <summary>
        /// An ActorId up to and including 80000 counts as a robot, so 80000 is a robot and 80001 is
        /// not.
        /// </summary>
        public bool IsRobot => ActorId <= 80000;

        public override void Deserialize(BufferReader reader)
        {
            ActorId = reader.ReadInt64();
            Rank = reader.ReadVarLenInt32();
            Dist = reader.ReadVarLenInt32();
            Icon = reader.ReadVarLenInt32();
            Title = reader.ReadVarLenInt32();
            Power = reader.ReadVarLenInt64();
            Name = reader.ReadString();
        }
        public override void Serialize(BufferWriter writer)
        {
            writer.WriteInt64(ActorId);
            writer.WriteVarLenInt32(Rank);
            writer.WriteVarLenInt32(Dist);
            writer.WriteVarLenInt32(Icon);
            writer.WriteVarLenInt32(Title);
            writer.WriteVarLenInt64(Power);
            writer.WriteString(Name);
        }

        /// <summary>
        /// Builds a DData with only Name, Icon and Power, under the keys "name", "icon" and
        /// "power". Rank, Dist, Title and ActorId are left out.
        /// </summary>
        public DData Build()
        {
            DData data = new DData(10);
            data.Set("name", Name);
            data.Set("icon", Icon);
            data.Set("power", Power);
            return data;
        }
    }
}
