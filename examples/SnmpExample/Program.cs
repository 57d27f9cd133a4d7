using System;
using IxnoTra.Snmp;

namespace SnmpExample
{
  /// <summary>
  /// Builds two rows of an interface table through a CreateSnmpTableEntry delegate and prints
  /// them.
  /// </summary>
  class Program
  {
    class InterfaceRow
    {
      public string Index;
      public int EntryStartIdx;
    }

    static void Main()
    {
      CreateSnmpTableEntry<InterfaceRow> create = (source, entryStartIdx, index) =>
        new InterfaceRow { Index = index, EntryStartIdx = entryStartIdx };

      SnmpPdu pdu = new SnmpPdu();
      const int valuesPerRow = 3;
      string[] indexes = { "1", "2" };
      for (int i = 0; i < indexes.Length; i++)
      {
        InterfaceRow row = create(pdu, i * valuesPerRow, indexes[i]);
        Console.WriteLine("row {0}: values from {1}", row.Index, row.EntryStartIdx);
      }
    }
  }
}
