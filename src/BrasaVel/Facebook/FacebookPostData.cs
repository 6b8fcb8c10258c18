namespace BrasaVel.Facebook
{
    /// <summary>
    /// Data to be sent to server containing percived data about a story.
    /// </summary>
    public class FacebookPostData
    {
        /// <summary>
        /// Public fields are read directly by the platform handler when it builds the post.
        /// </summary>
        public string _name;
        public string _description;
        public string _link;
        public string _image;
        public string _caption;

        /// <summary>
        /// Private so a post can only be built with all five fields given together.
        /// </summary>
        private FacebookPostData() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="OldSocial.Facebook.FacebookPostData"/> class.
        /// </summary>
        /// <param name="name">Bold text at the beginning of the feed story.</param>
        /// <param name="description">Paragraph of text under the name field.</param>
        /// <param name="link">The link attached to the story.</param>
        /// <param name="image">The image attached to the story.</param>
        /// <param name="caption">Smaller caption text on the next line after the description.</param>
        public FacebookPostData(string name, string description, string link, string image, string caption)
        {
            _name = name;
            _description = description;
            _link = link;
            _image = image;
            _caption = caption;
        }
    }
}
