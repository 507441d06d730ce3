#!/bin/bash
# Installs what the program and its tests need (Mono, Xvfb, Debian's WordPress with Apache, PHP and
# MariaDB), sets up the blog at http://localhost/wordpress/ (user admin, password admin) with a
# published post 88, and starts it. Run as root; it can run again on a machine where it already ran.
set -e
export DEBIAN_FRONTEND=noninteractive
apt-get update
apt-get install -y curl mono-devel xvfb xauth wordpress apache2 libapache2-mod-php mariadb-server php-mysql php-xml
service mariadb start
mysql -e "CREATE DATABASE IF NOT EXISTS wordpress; CREATE USER IF NOT EXISTS 'wordpress'@'localhost' IDENTIFIED BY 'wordpress'; GRANT ALL ON wordpress.* TO 'wordpress'@'localhost';"
cat > /etc/wordpress/config-localhost.php <<'CONF'
<?php
define('DB_NAME', 'wordpress');
define('DB_USER', 'wordpress');
define('DB_PASSWORD', 'wordpress');
define('DB_HOST', 'localhost');
define('WP_CONTENT_DIR', '/var/lib/wordpress/wp-content');
CONF
cat > /etc/apache2/conf-available/wordpress.conf <<'CONF'
Alias /wordpress/wp-content /var/lib/wordpress/wp-content
Alias /wordpress /usr/share/wordpress
<Directory /usr/share/wordpress>
    Require all granted
</Directory>
<Directory /var/lib/wordpress/wp-content>
    Require all granted
</Directory>
CONF
a2enconf wordpress
service apache2 restart
mkdir -p /var/lib/wordpress/wp-content/uploads
chown -R www-data /var/lib/wordpress/wp-content/uploads
curl -sf -o /dev/null http://localhost/wordpress/wp-admin/install.php?step=2 -d weblog_title=WordPressPost \
    -d user_name=admin -d admin_password=admin -d admin_password2=admin -d pw_weak=on -d admin_email=admin@localhost.localdomain
# Makale.PostGet always reads post 88: the sample post takes that id.
mysql wordpress -e "UPDATE wp_posts SET ID=88 WHERE ID=1;
    UPDATE wp_term_relationships SET object_id=88 WHERE object_id=1;
    UPDATE wp_comments SET comment_post_ID=88 WHERE comment_post_ID=1; ALTER TABLE wp_posts AUTO_INCREMENT=89;"
