namespace IxnoTra.Snmp
{
  /// <summary>
  /// Creates a table row entry of type <typeparamref name="T" />.
  /// </summary>
  /// <typeparam name="T">The type of the row entry to create.</typeparam>
  /// <param name="_pdu">The <see cref="SnmpPdu" /> this row is from.</param>
  /// <param name="_entryStartIdx">Index of the first value in the row.</param>
  /// <param name="_index">The index of the row.</param>
  public delegate T CreateSnmpTableEntry<T>(SnmpPdu _pdu, int _entryStartIdx, string _index);
}
