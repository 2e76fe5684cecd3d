using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Text.Json.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Talrara.Generated.Client;
using FileParameter = Talrara.Generated.Client.FileParameter;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A discretionary split of the building into distinct floor typologies — the basement parking floors, the ground-floor retail podium, and N typical residential floors — each with its own area, final-design / analysis materials, and an element-window (or group) reference that is included with that floor&#39;s loads. All counts and areas are as declared on the title deeds. A single typical-floor design entered in &#x60;typicalAreaM2&#x60; is repeated as identical copies for every typical floor; if every floor has a different area, enter a per-floor area for each (via &#x60;floorAreas&#x60;) so no copying happens and each floor is analysed on its own. Each QTO then carries its own floor label, and the load-takedown report produces one per-kind sub-total row per floor kind — plus, when a separate roof is declared, one for the roof — feeding the national-approach certificate&#39;s per-group itemised loads (the deed&#39;s &#x60;buildingLayout&#x60;).
    /// </summary>
    public partial class BuildingLayoutDraft : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BuildingLayoutDraft" /> class.
        /// </summary>
        /// <param name="kind">kind</param>
        /// <param name="basements">The number of basement parking floors.</param>
        /// <param name="typicalCount">The number of typical (residential) floors entered.</param>
        /// <param name="basementUse">What basement floors are for.</param>
        /// <param name="groundUse">What the ground floor is for.</param>
        /// <param name="mezzanine">Whether the building has a mezzanine.</param>
        /// <param name="mezzanineUse">What the mezzanine is for.</param>
        /// <param name="typicalUse">What the typical floors are for.</param>
        /// <param name="typicalAreaM2">One typical floor&#39;s area in m², as a decimal string.</param>
        /// <param name="basementAreaM2">One basement floor&#39;s area in m², as a decimal string.</param>
        /// <param name="groundAreaM2">The ground floor&#39;s area in m², as a decimal string.</param>
        /// <param name="mezzanineAreaM2">The mezzanine&#39;s area in m², as a decimal string.</param>
        /// <param name="floorAreas">Per-floor areas, when the floors are not identical.</param>
        /// <param name="structuralSystem">The structural system for the ground floor and all basements.</param>
        /// <param name="roofUse">A distinct roof/penthouse use.</param>
        /// <param name="elementGroups">The grouped element-type slots the building has, in order.</param>
        [JsonConstructor]
        public BuildingLayoutDraft(KindEnum kind, int basements, int typicalCount, Option<string> basementUse = default, Option<string> groundUse = default, Option<bool?> mezzanine = default, Option<string> mezzanineUse = default, Option<string> typicalUse = default, Option<string> typicalAreaM2 = default, Option<string> basementAreaM2 = default, Option<string> groundAreaM2 = default, Option<string> mezzanineAreaM2 = default, Option<List<BuildingFloorArea>> floorAreas = default, Option<StructuralSystemEnum?> structuralSystem = default, Option<string> roofUse = default, Option<List<string>> elementGroups = default)
        {
            // Kind, Basements and TypicalCount are always set directly. Every other value is kept
            // inside its Option, which lets serialization tell a property that was never given
            // apart from one given as null.
            Kind = kind;
            Basements = basements;
            TypicalCount = typicalCount;
            BasementUseOption = basementUse;
            GroundUseOption = groundUse;
            MezzanineOption = mezzanine;
            MezzanineUseOption = mezzanineUse;
            TypicalUseOption = typicalUse;
            TypicalAreaM2Option = typicalAreaM2;
            BasementAreaM2Option = basementAreaM2;
            GroundAreaM2Option = groundAreaM2;
            MezzanineAreaM2Option = mezzanineAreaM2;
            FloorAreasOption = floorAreas;
            StructuralSystemOption = structuralSystem;
            RoofUseOption = roofUse;
            ElementGroupsOption = elementGroups;
        }

        /// <summary>
        /// Attribute for BuildingLayoutDraft kind
        /// </summary>
        /// <value>Attribute for BuildingLayoutDraft kind</value>
        public enum KindEnum
        {
            /// <summary>
            /// Enum BuildingFloors for building-floors
            /// </summary>
            BuildingFloors = 1
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum KindEnumFromString(string value)
        {
            // string.Equals makes an ordinal, case-sensitive comparison, so "Building-Floors"
            // throws here. Calling this with a null value throws before any comparison can take
            // place.
            if (value.Equals("building-floors"))
                return KindEnum.BuildingFloors;

            // NotImplementedException is raised for any unrecognised string, including a value
            // that only differs in case or has surrounding whitespace.
            throw new NotImplementedException($"Could not convert value to type KindEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="KindEnum"/>
        /// </summary>
        public static KindEnum? KindEnumFromStringOrDefault(string value)
        {
            // An unknown value returns null rather than throwing. A null argument still throws,
            // because Equals is called on the argument itself.
            if (value.Equals("building-floors"))
                return KindEnum.BuildingFloors;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="KindEnum"/> to the json value
        /// </summary>
        public static string KindEnumToJsonValue(KindEnum value)
        {
            // This is the only mapping back to JSON. A new KindEnum member would reach the throw
            // until a branch is added for it.
            if (value == KindEnum.BuildingFloors)
                return "building-floors";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets Kind
        /// </summary>
        [JsonPropertyName("kind")]
        public KindEnum Kind { get; set; }

        /// <summary>
        /// The definitive structural system for the ground floor and all basements, declared by the structural engineer — one of flat slab, beam slab, shear walls, or mixed.
        /// </summary>
        public enum StructuralSystemEnum
        {
            /// <summary>
            /// Enum FlatSlab for flat-slab
            /// </summary>
            FlatSlab = 1,

            /// <summary>
            /// Enum BeamSlab for beam-slab
            /// </summary>
            BeamSlab = 2,

            /// <summary>
            /// Enum ShearWalls for shear-walls
            /// </summary>
            ShearWalls = 3,

            /// <summary>
            /// Enum Mixed for mixed
            /// </summary>
            Mixed = 4
        }

        /// <summary>
        /// Returns a <see cref="StructuralSystemEnum"/>
        /// </summary>
        public static StructuralSystemEnum StructuralSystemEnumFromString(string value)
        {
            // The comparisons are exact and case-sensitive against the hyphenated JSON names. For
            // example, "Flat-Slab" and "flat_slab" both fall through to the throw.
            if (value.Equals("flat-slab"))
                return StructuralSystemEnum.FlatSlab;

            if (value.Equals("beam-slab"))
                return StructuralSystemEnum.BeamSlab;

            if (value.Equals("shear-walls"))
                return StructuralSystemEnum.ShearWalls;

            if (value.Equals("mixed"))
                return StructuralSystemEnum.Mixed;

            throw new NotImplementedException($"Could not convert value to type StructuralSystemEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="StructuralSystemEnum"/>
        /// </summary>
        public static StructuralSystemEnum? StructuralSystemEnumFromStringOrDefault(string value)
        {
            // This has the same exact matching as the throwing variant, but an unrecognised name
            // returns null. A null argument still throws.
            if (value.Equals("flat-slab"))
                return StructuralSystemEnum.FlatSlab;

            if (value.Equals("beam-slab"))
                return StructuralSystemEnum.BeamSlab;

            if (value.Equals("shear-walls"))
                return StructuralSystemEnum.ShearWalls;

            if (value.Equals("mixed"))
                return StructuralSystemEnum.Mixed;

            // Null here means "not a recognised name". It is not the same thing as a structural
            // system that was left unset.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="StructuralSystemEnum"/> to the json value
        /// </summary>
        public static string StructuralSystemEnumToJsonValue(StructuralSystemEnum? value)
        {
            // The parameter is nullable, but null matches no branch and reaches the throw. Callers
            // have to supply a value before they serialise it.
            if (value == StructuralSystemEnum.FlatSlab)
                return "flat-slab";

            if (value == StructuralSystemEnum.BeamSlab)
                return "beam-slab";

            if (value == StructuralSystemEnum.ShearWalls)
                return "shear-walls";

            if (value == StructuralSystemEnum.Mixed)
                return "mixed";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// The definitive structural system for the ground floor and all basements, declared by the structural engineer — one of flat slab, beam slab, shear walls, or mixed. This is always available; the pre-construction architectural &#x60;structuralSystem&#x60; remains optional because it is naturally unavailable at that stage and then skips the detection cross-check.
        /// </summary>
        /// <value>The definitive structural system for the ground floor and all basements, declared by the structural engineer — one of flat slab, beam slab, shear walls, or mixed. This is always available; the pre-construction architectural &#x60;structuralSystem&#x60; remains optional because it is naturally unavailable at that stage and then skips the detection cross-check.</value>
        /// <remarks>The definitive structural system for the ground floor and all basements, declared by the structural engineer — one of flat slab, beam slab, shear walls, or mixed. This is always available; the pre-construction architectural &#x60;structuralSystem&#x60; remains optional because it is naturally unavailable at that stage and then skips the detection cross-check.</remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<StructuralSystemEnum?> StructuralSystemOption { get; private set; }
        /// <summary>
        /// Gets or Sets StructuralSystem
        /// </summary>
        [JsonPropertyName("structuralSystem")]
        public StructuralSystemEnum? StructuralSystem { get { return this.StructuralSystemOption.Value; } set { this.StructuralSystemOption = new Option<StructuralSystemEnum?>(value); } }

        /// <summary>
        /// The number of basement parking floors — which carry parking loads, not typical-floor loads (declared: &#x60;noOfBasements&#x60;). Zero when the building has no basement.
        /// </summary>
        /// <value>The number of basement parking floors — which carry parking loads, not typical-floor loads (declared: &#x60;noOfBasements&#x60;). Zero when the building has no basement.</value>
        [JsonPropertyName("basements")]
        public int Basements { get; set; }

        /// <summary>
        /// The number of typical (residential) floors entered — added to the basement, ground and mezzanine for a &#x60;totalFloors&#x60; check against the declared &#x60;noOfFloors&#x60; (above ground).
        /// </summary>
        /// <value>The number of typical (residential) floors entered — added to the basement, ground and mezzanine for a &#x60;totalFloors&#x60; check against the declared &#x60;noOfFloors&#x60; (above ground).</value>
        [JsonPropertyName("typicalCount")]
        public int TypicalCount { get; set; }

        /// <summary>
        /// Used to track the state of BasementUse
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> BasementUseOption { get; private set; }

        /// <summary>
        /// What basement floors are for — e.g. parking, service, plant, storage. Drawn straight from the architect.
        /// </summary>
        /// <value>What basement floors are for — e.g. parking, service, plant, storage. Drawn straight from the architect.</value>
        [JsonPropertyName("basementUse")]
        public string BasementUse
        {
            get { return this.BasementUseOption.Value; }
            // Assigning through the setter always marks the value as set, even when the value is
            // null. An explicit null is therefore tracked differently from a value that was never
            // assigned.
            set { this.BasementUseOption = new Option<string>(value); }
        }

        /// <summary>
        /// Used to track the state of GroundUse
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> GroundUseOption { get; private set; }

        /// <summary>
        /// What the ground floor is for — e.g. retail, office, a community hall. It carries its own, often much heavier, live load.
        /// </summary>
        /// <value>What the ground floor is for — e.g. retail, office, a community hall. It carries its own, often much heavier, live load.</value>
        [JsonPropertyName("groundUse")]
        public string GroundUse
        {
            get { return this.GroundUseOption.Value; }
            set { this.GroundUseOption = new Option<string>(value); }
        }

        /// <summary>
        /// Used to track the state of Mezzanine
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> MezzanineOption { get; private set; }

        /// <summary>
        /// Lets the login &#x60;HasMezzanine&#x60; question be answered here — the wizard reconciles it with the building list (which has no such field) when it drafts. Left unset when the architect didn&#39;t say; nothing is overwritten.
        /// </summary>
        /// <value>Lets the login &#x60;HasMezzanine&#x60; question be answered here — the wizard reconciles it with the building list (which has no such field) when it drafts. Left unset when the architect didn&#39;t say; nothing is overwritten.</value>
        [JsonPropertyName("mezzanine")]
        public bool? Mezzanine
        {
            get { return this.MezzanineOption.Value; }
            // Mezzanine has three states: true, false, or null/unset. Null is a real state here
            // and must not be folded into false.
            set { this.MezzanineOption = new Option<bool?>(value); }
        }

        /// <summary>
        /// Used to track the state of MezzanineUse
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> MezzanineUseOption { get; private set; }

        /// <summary>
        /// What the mezzanine is <em>for</em>. Null when there is no mezzanine.
        /// </summary>
        /// <value>What the mezzanine is <em>for</em>. Null when there is no mezzanine.</value>
        [JsonPropertyName("mezzanineUse")]
        public string MezzanineUse
        {
            get { return this.MezzanineUseOption.Value; }
            set { this.MezzanineUseOption = new Option<string>(value); }
        }

        /// <summary>
        /// Used to track the state of TypicalUse
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> TypicalUseOption { get; private set; }

        /// <summary>
        /// What the typical (residential) floors are for — the use their design load is assessed for.
        /// </summary>
        /// <value>What the typical (residential) floors are for — the use their design load is assessed for.</value>
        [JsonPropertyName("typicalUse")]
        public string TypicalUse
        {
            get { return this.TypicalUseOption.Value; }
            set { this.TypicalUseOption = new Option<string>(value); }
        }

        /// <summary>
        /// Used to track the state of TypicalAreaM2
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> TypicalAreaM2Option { get; private set; }

        /// <summary>
        /// One typical floor&#39;s area in m², as a decimal string — kept as a string across serializers. A single figure here is copied to every typical floor as an identical instance (so analysis is not repeated, and the floor labels stay distinct). Omit it and give the areas per floor via &#x60;floorAreas&#x60; when the typical floors differ from one another.
        /// </summary>
        /// <value>One typical floor&#39;s area in m², as a decimal string — kept as a string across serializers. A single figure here is copied to every typical floor as an identical instance (so analysis is not repeated, and the floor labels stay distinct). Omit it and give the areas per floor via &#x60;floorAreas&#x60; when the typical floors differ from one another.</value>
        [JsonPropertyName("typicalAreaM2")]
        public string TypicalAreaM2
        {
            get { return this.TypicalAreaM2Option.Value; }
            set { this.TypicalAreaM2Option = new Option<string>(value); }
        }

        /// <summary>
        /// Used to track the state of BasementAreaM2
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> BasementAreaM2Option { get; private set; }

        /// <summary>
        /// One basement floor&#39;s area in m², as a decimal string. A single figure is copied to every basement; no floor means no basement.
        /// </summary>
        /// <value>One basement floor&#39;s area in m², as a decimal string. A single figure is copied to every basement; no floor means no basement.</value>
        [JsonPropertyName("basementAreaM2")]
        public string BasementAreaM2
        {
            get { return this.BasementAreaM2Option.Value; }
            set { this.BasementAreaM2Option = new Option<string>(value); }
        }

        /// <summary>
        /// Used to track the state of GroundAreaM2
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> GroundAreaM2Option { get; private set; }

        /// <summary>
        /// The ground floor&#39;s area in m², as a decimal string.
        /// </summary>
        /// <value>The ground floor&#39;s area in m², as a decimal string.</value>
        [JsonPropertyName("groundAreaM2")]
        public string GroundAreaM2
        {
            get { return this.GroundAreaM2Option.Value; }
            set { this.GroundAreaM2Option = new Option<string>(value); }
        }

        /// <summary>
        /// Used to track the state of MezzanineAreaM2
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> MezzanineAreaM2Option { get; private set; }

        /// <summary>
        /// The mezzanine&#39;s area in m², as a decimal string — omit for no mezzanine.
        /// </summary>
        /// <value>The mezzanine&#39;s area in m², as a decimal string — omit for no mezzanine.</value>
        [JsonPropertyName("mezzanineAreaM2")]
        public string MezzanineAreaM2
        {
            get { return this.MezzanineAreaM2Option.Value; }
            set { this.MezzanineAreaM2Option = new Option<string>(value); }
        }

        /// <summary>
        /// Used to track the state of FloorAreas
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<BuildingFloorArea>> FloorAreasOption { get; private set; }

        /// <summary>
        /// Per-floor areas, when the floors are not identical — one entry per floor actually entered, each idx matching the kind&#39;s fields above. Where an entry&#39;s kind has no typical typology already (e.g. a second basement level where only one was declared above), give it a &#x60;use&#x60; and &#x60;structuralSystem&#x60; here rather than having one guessed from the ground-floor fallback.
        /// </summary>
        /// <value>Per-floor areas, when the floors are not identical — one entry per floor actually entered, each idx matching the kind&#39;s fields above. Where an entry&#39;s kind has no typical typology already (e.g. a second basement level where only one was declared above), give it a &#x60;use&#x60; and &#x60;structuralSystem&#x60; here rather than having one guessed from the ground-floor fallback.</value>
        [JsonPropertyName("floorAreas")]
        public List<BuildingFloorArea> FloorAreas
        {
            get { return this.FloorAreasOption.Value; }
            // The setter stores the list reference that was passed in, so later changes to that
            // list are seen through this property.
            set { this.FloorAreasOption = new Option<List<BuildingFloorArea>>(value); }
        }

        /// <summary>
        /// Used to track the state of RoofUse
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> RoofUseOption { get; private set; }

        /// <summary>
        /// A distinct roof/penthouse use, separate from the typical-floor repetition — omit or leave whitespace for no separate roof (declared: only a mechanical room, or nothing). Given, the load-takedown report shows it as its own per-kind sub-total row so the certificate carries its own roof-level itemised loads.
        /// </summary>
        /// <value>A distinct roof/penthouse use, separate from the typical-floor repetition — omit or leave whitespace for no separate roof (declared: only a mechanical room, or nothing). Given, the load-takedown report shows it as its own per-kind sub-total row so the certificate carries its own roof-level itemised loads.</value>
        [JsonPropertyName("roofUse")]
        public string RoofUse
        {
            get { return this.RoofUseOption.Value; }
            set { this.RoofUseOption = new Option<string>(value); }
        }

        /// <summary>
        /// Used to track the state of ElementGroups
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<string>> ElementGroupsOption { get; private set; }

        /// <summary>
        /// The grouped element‑type slots the building has, in order — one per strip of the plan the architect flagged as different (a podium, a tower, a penthouse). Each names the element window covering that strip, separated by the sixth pipe. Omit or leave empty for a building with no special groups. New buildings always give this; legacy deeds, whose renderer used to reconstruct an all&#x2022;other&#x2022;all layout, are answered with that same layout replayed so they print exactly as they always did.
        /// </summary>
        /// <value>The grouped element‑type slots the building has, in order — one per strip of the plan the architect flagged as different (a podium, a tower, a penthouse). Each names the element window covering that strip, separated by the sixth pipe. Omit or leave empty for a building with no special groups. New buildings always give this; legacy deeds, whose renderer used to reconstruct an all•other•all layout, are answered with that same layout replayed so they print exactly as they always did.</value>
        [JsonPropertyName("elementGroups")]
        public List<string> ElementGroups
        {
            get { return this.ElementGroupsOption.Value; }
            // The order of the entries is significant, because each entry names the window for one
            // strip of the plan in sequence.
            set { this.ElementGroupsOption = new Option<List<string>>(value); }
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null property appends nothing, so its line ends straight after the colon. The
            // lists print through List.ToString, which gives the type name and not their contents.
            var sb = new StringBuilder();
            sb.Append("class BuildingLayoutDraft {\n");
            sb.Append("  Kind: ").Append(Kind).Append("\n");
            sb.Append("  Basements: ").Append(Basements).Append("\n");
            sb.Append("  TypicalCount: ").Append(TypicalCount).Append("\n");
            sb.Append("  BasementUse: ").Append(BasementUse).Append("\n");
            sb.Append("  GroundUse: ").Append(GroundUse).Append("\n");
            sb.Append("  Mezzanine: ").Append(Mezzanine).Append("\n");
            sb.Append("  MezzanineUse: ").Append(MezzanineUse).Append("\n");
            sb.Append("  TypicalUse: ").Append(TypicalUse).Append("\n");
            sb.Append("  TypicalAreaM2: ").Append(TypicalAreaM2).Append("\n");
            sb.Append("  BasementAreaM2: ").Append(BasementAreaM2).Append("\n");
            sb.Append("  GroundAreaM2: ").Append(GroundAreaM2).Append("\n");
            sb.Append("  MezzanineAreaM2: ").Append(MezzanineAreaM2).Append("\n");
            sb.Append("  FloorAreas: ").Append(FloorAreas).Append("\n");
            sb.Append("  StructuralSystem: ").Append(StructuralSystem).Append("\n");
            sb.Append("  RoofUse: ").Append(RoofUse).Append("\n");
            sb.Append("  ElementGroups: ").Append(ElementGroups).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Basements (int) maximum
            if (this.Basements > (int)6)
            {
                // Basements is valid from 0 to 6 inclusive. The upper and lower checks are
                // separate, so any one out-of-range value produces exactly one result. For
                // example, 7 fails only this check and -1 fails only the next one.
                yield return new ValidationResult("Invalid value for Basements, must be a value less than or equal to 6.", new [] { "Basements" });
            }

            // Basements (int) minimum
            if (this.Basements < (int)0)
            {
                yield return new ValidationResult("Invalid value for Basements, must be a value greater than or equal to 0.", new [] { "Basements" });
            }

            // TypicalCount (int) maximum
            if (this.TypicalCount > (int)100)
            {
                yield return new ValidationResult("Invalid value for TypicalCount, must be a value less than or equal to 100.", new [] { "TypicalCount" });
            }

            // TypicalCount (int) minimum
            if (this.TypicalCount < (int)1)
            {
                // A layout must have at least one typical floor, so 0 is rejected. The valid range
                // is 1 to 100 inclusive.
                yield return new ValidationResult("Invalid value for TypicalCount, must be a value greater than or equal to 1.", new [] { "TypicalCount" });
            }

            // BasementUse (string) maxLength
            if (this.BasementUse != null && this.BasementUse.Length > 120)
            {
                // A null value is skipped. The check uses ">", so a string of exactly 120
                // characters is accepted.
                yield return new ValidationResult("Invalid value for BasementUse, length must be less than 120.", new [] { "BasementUse" });
            }

            // GroundUse (string) maxLength
            if (this.GroundUse != null && this.GroundUse.Length > 120)
            {
                yield return new ValidationResult("Invalid value for GroundUse, length must be less than 120.", new [] { "GroundUse" });
            }

            // MezzanineUse (string) maxLength
            if (this.MezzanineUse != null && this.MezzanineUse.Length > 120)
            {
                yield return new ValidationResult("Invalid value for MezzanineUse, length must be less than 120.", new [] { "MezzanineUse" });
            }

            // TypicalUse (string) maxLength
            if (this.TypicalUse != null && this.TypicalUse.Length > 120)
            {
                yield return new ValidationResult("Invalid value for TypicalUse, length must be less than 120.", new [] { "TypicalUse" });
            }

            // TypicalAreaM2 (string) maxLength
            if (this.TypicalAreaM2 != null && this.TypicalAreaM2.Length > 16)
            {
                // The longest string the pattern allows is 12 digits, a dot and 3 digits, which is
                // 16 characters. That makes this length check agree with the pattern: a value of
                // exactly 16 characters passes both checks.
                yield return new ValidationResult("Invalid value for TypicalAreaM2, length must be less than 16.", new [] { "TypicalAreaM2" });
            }

            // TypicalAreaM2 (string) pattern
            Regex regexTypicalAreaM2 = new Regex(@"^\d{1,12}(\.\d{1,3})?$", RegexOptions.CultureInvariant);
            // The pattern accepts 1 to 12 integer digits with an optional fraction of 1 to 3
            // digits, so "85.5" and "120.375" pass, while "85.", ".5", "-3", "1,5" and "1e3" fail.
            // An empty string is not null and so reaches the pattern, where it fails. Only an
            // unset or null value skips the check. RegexOptions.CultureInvariant only affects
            // case-insensitive matching, so this check stays the same under any culture.
            if (this.TypicalAreaM2Option.Value != null && this.TypicalAreaM2Option.Value != null && !regexTypicalAreaM2.Match(this.TypicalAreaM2Option.Value).Success)
            {
                yield return new ValidationResult("Invalid value for TypicalAreaM2, must match a pattern of " + regexTypicalAreaM2, new [] { "TypicalAreaM2" });
            }

            // BasementAreaM2 (string) maxLength
            if (this.BasementAreaM2 != null && this.BasementAreaM2.Length > 16)
            {
                yield return new ValidationResult("Invalid value for BasementAreaM2, length must be less than 16.", new [] { "BasementAreaM2" });
            }

            // BasementAreaM2 (string) pattern
            Regex regexBasementAreaM2 = new Regex(@"^\d{1,12}(\.\d{1,3})?$", RegexOptions.CultureInvariant);
            // This uses the same decimal-string rule as TypicalAreaM2. "400" and "400.250" pass,
            // "400.2500" fails on the fraction, and "1234567890123" fails on the integer part. A
            // null value is skipped.
            if (this.BasementAreaM2Option.Value != null && this.BasementAreaM2Option.Value != null && !regexBasementAreaM2.Match(this.BasementAreaM2Option.Value).Success)
            {
                yield return new ValidationResult("Invalid value for BasementAreaM2, must match a pattern of " + regexBasementAreaM2, new [] { "BasementAreaM2" });
            }

            // GroundAreaM2 (string) maxLength
            if (this.GroundAreaM2 != null && this.GroundAreaM2.Length > 16)
            {
                yield return new ValidationResult("Invalid value for GroundAreaM2, length must be less than 16.", new [] { "GroundAreaM2" });
            }

            // GroundAreaM2 (string) pattern
            Regex regexGroundAreaM2 = new Regex(@"^\d{1,12}(\.\d{1,3})?$", RegexOptions.CultureInvariant);
            // This uses the same decimal-string rule. Only null or unset skips it, so an empty
            // string is reported as a pattern mismatch.
            if (this.GroundAreaM2Option.Value != null && this.GroundAreaM2Option.Value != null && !regexGroundAreaM2.Match(this.GroundAreaM2Option.Value).Success)
            {
                yield return new ValidationResult("Invalid value for GroundAreaM2, must match a pattern of " + regexGroundAreaM2, new [] { "GroundAreaM2" });
            }

            // MezzanineAreaM2 (string) maxLength
            if (this.MezzanineAreaM2 != null && this.MezzanineAreaM2.Length > 16)
            {
                yield return new ValidationResult("Invalid value for MezzanineAreaM2, length must be less than 16.", new [] { "MezzanineAreaM2" });
            }

            // MezzanineAreaM2 (string) pattern
            Regex regexMezzanineAreaM2 = new Regex(@"^\d{1,12}(\.\d{1,3})?$", RegexOptions.CultureInvariant);
            // This uses the same decimal-string rule. Leaving the value null or unset is how "no
            // mezzanine area" gets past validation.
            if (this.MezzanineAreaM2Option.Value != null && this.MezzanineAreaM2Option.Value != null && !regexMezzanineAreaM2.Match(this.MezzanineAreaM2Option.Value).Success)
            {
                yield return new ValidationResult("Invalid value for MezzanineAreaM2, must match a pattern of " + regexMezzanineAreaM2, new [] { "MezzanineAreaM2" });
            }

            // RoofUse (string) maxLength
            if (this.RoofUse != null && this.RoofUse.Length > 120)
            {
                // Only the length is checked here. A whitespace-only RoofUse passes validation
                // like any other short string.
                yield return new ValidationResult("Invalid value for RoofUse, length must be less than 120.", new [] { "RoofUse" });
            }

            // FloorAreas, ElementGroups, Mezzanine and StructuralSystem have no checks in this
            // method. The entries inside FloorAreas are not validated from here either.
            yield break;
        }
    }
}
