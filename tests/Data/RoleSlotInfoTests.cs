/*
 * Round-trips five role summary types through BufferWriter and BufferReader and checks that every
 * listed field comes back equal. RoundTrip builds a fresh T through the new() constraint and fails
 * if any written byte is left unread, so Serialize and Deserialize must stay in step field for
 * field. Guid is not carried as it was set: on the read copy it follows from ActorId or is null.
 */
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    public class RoleSlotInfoTests
    {
        private static T RoundTrip<T>(AJsonBinary<T> value) where T : AJsonBinary<T>, new()
        {
            BufferWriter writer = new BufferWriter();
            value.Serialize(writer);
            T read = new T();
            BufferReader reader = new BufferReader(writer.ToArray());
            read.Deserialize(reader);
            // A field that is written but not read, or read at a different width, leaves bytes
            // over and fails here.
            Assert.Equal(0, reader.Remaining);
            return read;
        }

        [Fact]
        public void RoleSummariesRoundTripThroughTheBinaryForm()
        {
            // ActorId and Power are beyond the int range and Frame is negative, so widths and
            // signs are both checked. Guid "stale" is replaced on reading by RadixHelper.UID of
            // the ActorId, and the two checks below show it converts back.
            RoleFigureInfo figure = RoundTrip(new RoleFigureInfo { ActorId = 9000000001, Icon = 3, Dist = 12, Frame = -4, Title = 7, Power = 123456789012, Name = "名字", Payload = 5, Guid = "stale" });
            Assert.Equal((9000000001L, 3, 12, -4, 7, 123456789012L, "名字", 5), (figure.ActorId, figure.Icon, figure.Dist, figure.Frame, figure.Title, figure.Power, figure.Name, figure.Payload));
            Assert.Equal(RadixHelper.UID(9000000001L), figure.Guid);
            Assert.Equal(9000000001L, RadixHelper.UID(figure.Guid));

            // The null Name comes back null, and Guid "g" also comes back null rather than "g".
            RoleModelInfo model = RoundTrip(new RoleModelInfo { ActorId = 5, Model = 8, Name = null, Guid = "g" });
            Assert.Equal((5L, 8, (string)null, (string)null), (model.ActorId, model.Model, model.Name, model.Guid));

            ZoneGodRole god = RoundTrip(new ZoneGodRole { ActorId = 80000, Rank = 1, Dist = 2, Icon = 3, Title = 4, Power = 5, Name = "g" });
            Assert.Equal((80000L, 1, 2, 3, 4, 5L, "g"), (god.ActorId, god.Rank, god.Dist, god.Icon, god.Title, god.Power, god.Name));
            Assert.True(god.IsRobot);
            // IsRobot differs between ActorId 80000 and 80001.
            Assert.False(new ZoneGodRole { ActorId = 80001 }.IsRobot);

            ZoneGodHostRole host = RoundTrip(new ZoneGodHostRole { ActorId = 1, Rank = 2, Icon = 3, Frame = 4, Dist = 5, Power = 6, Name = "h", Auth = 7, NormalNum = 8, SeniorNum = 9, RequestNum = 10, Requested = true });
            Assert.Equal((1L, 2, 3, 4, 5, 6L, "h", 7, 8, 9, 10, true), (host.ActorId, host.Rank, host.Icon, host.Frame, host.Dist, host.Power, host.Name, host.Auth, host.NormalNum, host.SeniorNum, host.RequestNum, host.Requested));

            ZoneGodBlessRole bless = RoundTrip(new ZoneGodBlessRole { ActorId = 1, Icon = 2, Frame = 3, Dist = 4, Power = 5, Name = "b", Time = 1745164800, Addition = Fix64.New(1.25), IsSenior = true });
            Assert.Equal((1L, 2, 3, 4, 5L, "b", 1745164800L, true), (bless.ActorId, bless.Icon, bless.Frame, bless.Dist, bless.Power, bless.Name, bless.Time, bless.IsSenior));
            // Fix64 is compared by its raw internal_value, so only an exact match after the round
            // trip passes.
            Assert.Equal(Fix64.New(1.25).internal_value, bless.Addition.internal_value);
        }
    }
}
