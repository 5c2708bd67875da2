/*
 * Defines an internal exception type whose constructors pass an optional message and inner
 * exception unchanged to Exception.
 */
using System;
namespace NORLETEC.UAD.Implementation
{
    class TordavikReviewMasterException : Exception
    {
        public TordavikReviewMasterException() { }
        public TordavikReviewMasterException(string sMsg): base(sMsg) { }
        public TordavikReviewMasterException(string sMsg, Exception inner) : base(sMsg, inner) { }
    }
}
