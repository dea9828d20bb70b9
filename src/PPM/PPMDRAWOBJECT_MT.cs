/*
 * Part of partial class PPMDRAWOBJECT_MT, marked CLS-compliant, holding two private instance
 * fields.
 */
using System;

namespace PPM
{
    [CLSCompliant(true)]
    public partial class PPMDRAWOBJECT_MT
    {
        zenraTra.BASIS_GLOBALS BGlobals;
        PPMOBILE_PROCS PPMProcs;
    }
}
