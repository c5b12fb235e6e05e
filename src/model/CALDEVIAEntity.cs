/*
 * Base class giving entities an integer Id and an optional Guid, both marked Browsable(false).
 */
namespace JalveNor.model;

using System.ComponentModel;

public class CALDEVIAEntity
{
    [Browsable(false)]
    public int Id { get; set; }
    [Browsable(false)]
    public System.Guid? Guid { get; set; }
}
