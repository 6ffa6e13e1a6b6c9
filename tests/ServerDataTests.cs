/*
 * Tests how server data classes fill their fields from JSON through ReadFromJsonDictionary. Keys
 * that are present set fields. Missing keys leave the defaults and still report success. A value
 * of the wrong form makes the read return false.
 */
using System;
using System.Linq;
using Xunit;

public class ServerDataTests
{
    /// <summary>
    /// Wraps the JSON text in a JKJsonDictionary and returns the read's success flag for the
    /// assertions.
    /// </summary>
    static bool Read(JKData data, string json)
    {
        return data.ReadFromJsonDictionary(new JKJsonDictionary(json));
    }

    [Fact]
    public void ARoomResponseGivesItsRoomIdAndKey()
    {
        var room = new JKJointResponse();

        Assert.True(Read(room, "{\"roomId\": 42, \"roomKey\": 9876}"));
        Assert.Equal(42, room.roomId);
        Assert.Equal(9876, room.roomKey);
    }

    [Fact]
    public void JointDataGivesItsStartTimeAndEachPlayerInOrder()
    {
        var joint = new JKJointData();

        Assert.True(Read(joint, "{\"startTime\": \"2026-12-14 09:30:05\", \"playerDataList\": [{\"userId\": 101}, {\"userId\": 202}]}"));
        Assert.Equal(new DateTime(2026, 12, 14, 9, 30, 5), joint.startTime.dateTime);
        Assert.Equal(new[] { 101, 202 }, joint.playerDataList.Select(p => p.userId));
    }

    [Fact]
    public void AMissingKeyGivesTheDefaultAndAGoodRead()
    {
        var room = new JKJointResponse();
        var joint = new JKJointData();

        Assert.True(Read(room, "{\"roomKey\": 7}"));
        Assert.Equal(0, room.roomId);
        Assert.True(Read(joint, "{}"));
        // Without its key, startTime stays null, while playerDataList is an empty list rather than
        // null.
        Assert.Null(joint.startTime);
        Assert.Empty(joint.playerDataList);
    }

    [Fact]
    public void AValueOfTheWrongFormFailsTheRead()
    {
        var room = new JKJointResponse();

        Assert.False(Read(room, "{\"roomId\": \"abc\", \"roomKey\": 7}"));
        // After the failed read, roomId is still at its default of 0.
        Assert.Equal(0, room.roomId);
        Assert.False(Read(new JKJointData(), "{\"startTime\": \"2026/12/14\"}"));
        // A wrong-form value inside a list element fails the whole read, so a quoted userId is
        // rejected.
        Assert.False(Read(new JKJointData(), "{\"playerDataList\": [{\"userId\": \"101\"}]}"));
    }
}
