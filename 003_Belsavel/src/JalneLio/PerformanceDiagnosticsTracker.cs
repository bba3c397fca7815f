/*
 * Maps performance diagnostic records to the perf_diagnostics category with six integer columns.
 * The integers are written as strings in the same order as the schema keys.
 */
using System;
using System.Collections.Generic;
using Belsavel.Log;
using UnityEngine;

namespace Belsavel.JalneLio
{
    public class PerformanceDiagnosticsTracker : JalneLioTracker
    {
        // Example: com.belsavel.{{appname}}.{{dev|prod}}.{{userid}}.{{datatype}}
        public static string CAT_PERF_DIAG = "com.belsavel.prod.perf_diagnostics";

        public override System.Type TrackDataClass
        {
                get { return typeof(PerformanceDiagnosticsTrackData); }
        }
        public override bool UseExtendedTrackId {get {return true;} }

        public override List<string> SchemaKeyArray
        {
                get { return new List<string>{"GameObjects", "ActiveGameObjects", "VisibleRenderers", "VisibleVertices", "VisibleMaterials", "VisibleShaders"}; }
        }
        
        public override List<string> ConstructArrayWithTrackData(JalneLioTrackData trackingData)
        {
                // This is a direct cast, so a record of another type throws InvalidCastException.
                var data = (PerformanceDiagnosticsTrackData)trackingData;
                // Field order must stay aligned with SchemaKeyArray. For example, visibleVertices
                // is the fourth entry and sits under VisibleVertices.
                List<string> array = new List<string>{data.gameObjects.ToString(), data.activeGameObjects.ToString(), data.visibleRenderers.ToString(), data.visibleVertices.ToString(), data.visibleMaterials.ToString(), data.visibleShaders.ToString()};
                return array;
        }
    }
}
