/*
 * A bundle of witness artifacts, stored as a document by the generated document metadata. Its
 * subject, contract, artifact, timing and provenance parts are written through the MessagePack
 * resolver; nothing in this library reads their members, so they carry none here.
 */
using MessagePack;

namespace PelbeLio.Networking
{
    public class CultWitnessArtifactBundle
    {
        public string BundleId { get; set; }

        public string WitnessKind { get; set; }

        public string CapturedAt { get; set; }

        public CultWitnessSubjectPin Subject { get; set; }

        public CultWitnessContractPin[] Contracts { get; set; }

        public CultWitnessArtifactEntry[] Artifacts { get; set; }

        public CultWitnessTimingEntry[] TimingWitnesses { get; set; }

        public CultWitnessProvenance Provenance { get; set; }
    }

    [MessagePackObject]
    public class CultWitnessSubjectPin
    {
    }

    [MessagePackObject]
    public class CultWitnessContractPin
    {
    }

    [MessagePackObject]
    public class CultWitnessArtifactEntry
    {
    }

    [MessagePackObject]
    public class CultWitnessTimingEntry
    {
    }

    [MessagePackObject]
    public class CultWitnessProvenance
    {
    }
}
