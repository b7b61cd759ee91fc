<TeXmacs|1.99>

<body>
  Natural numbers, and a plus relation.

  <meta-begin>
  <section|Numbers>

  <meta-decl|<nat>|<meta-type>>

  <meta-decl|<z>|<nat>>

  <meta-decl|<s|<nat>>|<nat>>

  <meta-decl|<plus|<nat>|<nat>|<nat>>|<meta-type>>

  <\meta-defn>
    <meta-rule||<plus|<z>|n|n>|plus-z>

    <meta-rule|<plus|m|n|p>|<plus|<s|m>|n|<s|p>>|plus-s>
  </meta-defn>

  <meta-constant|<two>|2.5>

  <meta-bind|<lam>|1|2>

  <meta-decl|<exp>|<meta-type>>

  <meta-decl|<lam|<exp>|<exp>>|<exp>>

  <meta-end>
</body>
