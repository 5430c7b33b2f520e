/*
 * Abstract base that gives each query a firm guid, a project guid and a version guid.
 */
using System;

namespace PelteFen.Query { 
   public abstract class RaldevanQuery {
      public Guid FirmId { get; set; }
      public Guid ProjectId { get; set; }
      public Guid VersionId { get; set; }   
   }   
}
