/*
 * Builds a row through a CreateSnmpTableEntry delegate and checks that the PDU, the entry start
 * index and the index string arrive in that parameter order and reach the row unchanged.
 */
using IxnoTra.Snmp;
using Xunit;

public class SnmpTests
{
  class Row
  {
    public SnmpPdu Pdu;
    public int EntryStartIdx;
    public string Index;
  }

  [Fact]
  public void TableEntryDelegateBuildsRowFromPduStartAndIndex()
  {
    CreateSnmpTableEntry<Row> create = (pdu, start, index) =>
      new Row { Pdu = pdu, EntryStartIdx = start, Index = index };
    SnmpPdu source = new SnmpPdu();

    Row row = create(source, 4, "2");

    Assert.Same(source, row.Pdu);
    Assert.Equal(4, row.EntryStartIdx);
    Assert.Equal("2", row.Index);
  }
}
