# Stand-in for the search engines, as HTTP proxy: counts index.txt lines holding the site.
import re
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import unquote

PAGES = {
    'www.baidu.com': '找到相关网页{n}篇，用时',
    'www.google.cn': '从 <b>{site}</b> 获得大约 <b>{n}</b> 条查询结果',
    'www.google.cn link': '约有 <b>{n}</b> 条链接到 ',
    'sitemap.cn.yahoo.com': '被收录的网页： 共 <strong>{n}</strong> 条  当前',
    'sitemap.cn.yahoo.com link': '<em>链向该地址的网页： 共 <strong>{n}</strong> 条',
    'www.sogou.com': '<span>找到 {n} <!--resultbarnum:',
    'cn.bing.com': '条结果，共{n}条</span>',
}


class Engine(BaseHTTPRequestHandler):
    def do_GET(self):
        url = unquote(self.path)
        host = url.split('/')[2]
        site = re.sub('.*[=:]', '', url)
        n = sum(site in line for line in open('stubs/index.txt'))
        self.send_response(200)
        self.end_headers()
        self.wfile.write(PAGES.get(host + ' link' * bool(re.search('link:|bwm=i', url)), PAGES[host]).format(n=n, site=site).encode())


HTTPServer(('127.0.0.1', 8081), Engine).serve_forever()
