/*
 * Holds one catalogue test item: a commission type, an optional code and an optional name, keyed
 * by Guid.
 */
using System;
using Zalvotia.Ics.TestRoomGalsario.Enums;

namespace Zalvotia.Ics.TestRoomGalsario.Records;

/// <summary>
/// 委托检测（实验室）-委托任务检测项目
/// </summary>
public class TestRoomCommissionTestItem
{
    public Guid Id { get; set; }
    public TestRoomCommissionType Type { get; set; }
    public string? Code { get; set; }
    public string? Name { get; set; }
}
