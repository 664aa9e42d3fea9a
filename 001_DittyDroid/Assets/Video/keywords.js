{"word": ["love", "party", "happy", "birthday", "friend", "music", "dance", "wow"]}
