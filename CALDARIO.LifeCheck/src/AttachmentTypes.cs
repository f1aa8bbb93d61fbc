namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Owner types of attachments as the attachment count takes them (the numbers of Document.OWNER).
    /// </summary>
    public static class AttachmentTypes
    {
        public enum TYPE
        {
            ChassisHistory = Document.OWNER.history
        }
    }
}
