using System;

namespace Welbetor.FAM3.Station.Fam3
{
    /// <summary>
    /// ステーションＣＰＵイベントデリゲート。
    /// </summary>
    public delegate void CpuEventHandler(string sStationName,
                                         Int16 nCpuNo);

    /// <summary>
    /// ステーション接続解除中イベントデリゲート。
    /// </summary>
    public delegate void DisconnectingEventHandler(string sStationName,
                                         Int16 nCpuNo,
                                         ref bool bCancel,
                                         ref string sReason);

    /// <summary>
    /// アラーム－スロット取得イベント。
    /// </summary>
    /// <param name="sStationName"></param>
    /// <param name="nAlarmSlotNos"></param>
    /// <param name="nErrorSlotNos"></param>
    public delegate void AlarmGotEventHandler(string sStationName, Int16[] nAlarmSlotNos, Int16[] nErrorSlotNos);

    /// <summary>
    /// アラーム－スロット取得イベント。
    /// </summary>
    /// <param name="sStationName"></param>
    /// <param name="nAlarmSlotNo"></param>
    public delegate void AlarmSelectedEventHandler(string sStationName, Int16 nAlarmSlotNo);
}
