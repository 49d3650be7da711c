using Windows.Foundation.Metadata;

namespace evviria.pdf.filespec
{
    // Representation of associated file relationship.
    [Version(16777216)] enum RelationshipKind
    {
        //0 for unspecified relationship
        e_RelationshipUnspecified = 0,

        //1 for "Source"
        e_RelationshipSource = 1,

        //2 for "Data"
        e_RelationshipData = 2,

        //3 for "Alternative"
        e_RelationshipAlternative = 3,

        //4 for "Supplement"
        e_RelationshipSupplement = 4,

        //5 for "EncryptedPayload"
        e_RelationshipEncryptedPayload = 5,

        //6 for "FormData"
        e_RelationshipFormData = 6,

        //7 for "Schema"
        e_RelationshipSchema = 7,
    }
}
