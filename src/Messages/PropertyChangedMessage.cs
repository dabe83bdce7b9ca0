namespace DVR_Portal_2_0.Messages
{
    /// <summary>
    /// A named notification passed between view models through the Messenger.
    /// </summary>
    public class PropertyChangedMessage
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }
}
