using System;

namespace Welbetor.FAM3.Station
{
    /// <summary>
    /// 一般イベントデリゲート。
    /// </summary>
    public delegate void EventHandler();

    /// <summary>
    /// ステーション一般イベントデリゲート。
    /// </summary>
    public delegate void ItemEventHandler(string sStationName);

    /// <summary>
    /// ステーション一般イベントデリゲート(複数ステーション用)。
    /// </summary>
    public delegate void ItemsEventHandler(string[] sStationNames);

    /// <summary>
    /// ステーション追加イベントデリゲート。
    /// </summary>
    public delegate void ItemAddedEventHandler(EnumType eStationType,
                                               string sStationName,
                                               EnumAddedOperation eOperation);

    /// <summary>
    /// ステーション追加イベントデリゲート(複数ステーション用)。
    /// </summary>
    public delegate void ItemsAddedEventHandler(string[] sStationNames,
                                                EnumAddedOperation eOperation);

    /// <summary>
    /// ステーション追加中・削除中イベントデリゲート。
    /// </summary>
    public delegate void AddingEventHandler(EnumType eStationType,
                                            string sStationName,
                                            ref bool bCancel,
                                            ref string sReason);

    /// <summary>
    /// ステーション削除イベントデリゲート。
    /// </summary>
    public delegate void RemovedEventHandler(EnumType eStationType,
                                             string sStationName);

    /// <summary>
    /// ステーション削除中イベントデリゲート。
    /// </summary>
    public delegate void RemovingEventHandler(EnumType eStationType,
                                              string sStationName,
                                              ref bool bCancel,
                                              ref string sReason);

    /// <summary>
    /// ステーション名前変更イベントデリゲート。
    /// </summary>
    public delegate void RenamedEventHandler(EnumType eStationType,
                                             string sOldStationName,
                                             string sNewStationName);

    /// <summary>
    /// ステーション名前変更中イベントデリゲート。
    /// </summary>
    public delegate void RenamingEventHandler(EnumType eStationType,
                                              string sOldStationName,
                                              string sNewStationName,
                                              ref bool bCancel,
                                              ref string sReason);

    /// <summary>
    /// 接続解除中イベントデリゲート(Fam3ステーション用)
    /// </summary>
    public delegate void DisconnectingEventHandler(EnumType eStationType,
                                                   string sStationName,
                                                   ref bool bCancel,
                                                   ref string sReason);
}
