namespace IxnoTra.Snmp
{
  /// <summary>
  /// An SNMP protocol data unit whose values a <see cref="CreateSnmpTableEntry{T}" /> reads a
  /// table row from.
  /// </summary>
  public class SnmpPdu
  {
  }
}
