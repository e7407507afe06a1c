/*
 * Plain container of seven string properties and one flag. It has no logic and, unlike the
 * ModelBase-derived models, raises no change notifications.
 */
using System.Windows;

namespace ServoDriverRS232
{
    public class TestConditionInfo
    {
      public string TestName { get; set; }
      public string SoftVertion { get; set; }
      public string HardVertion { get; set; }
      public string ServoType { get; set; }
      public string ServoSN { get; set; }
      public string ServoRegTime { get; set; }
      public string ShortCustom { get; set; }
      public bool IsContainSimu { get; set; }
    }
}
